/*
 * Turns bidirectional battery inverter records into calculation objects, editor view models and
 * basic-data view models, and writes edited view models back to the database. Reads use
 * PvInvBidirectionaFromProjectFile when it is set and otherwise query BatterieInvRepository, while
 * the save methods and GetBatterieInverter always query the repository. Efficiency points are
 * stored as fractions, shown as percent and sampled through a spline. Every AutoMapper use first
 * resets and reinitializes the static mapper with a single map.
 */
#region Using
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using System;
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.DB.PV3;
using QuareTix.Simulation.MathHelpers;
using QuareTix.ViewModels;
#endregion

namespace QuareTix.PVSOL.Services
{
    /// <summary>
    /// Callers set PvInvBidirectionaFromProjectFile before reading view models; while it is set,
    /// GetBatterieInvViewModel and GetDBBasicDataViewModel use it instead of querying the database.
    /// </summary>
    public class BatterieInvService : ProductService
    {
        #region Methods

        /// <summary>
        /// Converts the db object to the calc object.
        /// </summary>
        /// <param name="dbInvBidirectional">The db inv bidirectional.</param>
        /// <returns></returns>
        public BatterieInvDb2Calc DbObjectToCalcObject(Products_PVInvBidirectional dbInvBidirectional)
        {
            // A null record gives a null result rather than an exception.
            if (dbInvBidirectional == null)
            {
                return null;
            }
            var fieldInfoObjects = GetFieldInfoForType(typeof (Products_PVInvBidirectional));
            // Reset clears the static AutoMapper configuration, so only this one map is
            // registered, and any map set up elsewhere must be registered again before it is used.
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Products_PVInvBidirectional, BatterieInvDb2Calc>());
            var result = Mapper.Map<Products_PVInvBidirectional, BatterieInvDb2Calc>(dbInvBidirectional);
            // Company must be loaded and non-null, or this line throws a NullReferenceException.
            result.CompanyName = dbInvBidirectional.Company.Name;
            // The list is emptied so that it holds only the points added below, in ascending EtaX
            // order.
            result.EfficiencyCalc1.Clear();
            // Points stay fractions here, unlike GetBatterieInvViewModel, which scales them to
            // percent; a null EtaX or EtaY makes .Value throw.
            var orderByCollection = dbInvBidirectional.InvBiDirectEfficiencyPoints.OrderBy(v => v.EtaX);
            foreach (var point in orderByCollection)
            {
                result.EfficiencyCalc1.Add(new TupelViewModel<double, double> {Value1 = point.EtaX.Value, Value2 = point.EtaY.Value});
            }
            // Each field info entry appends one (name, unit) pair to Units.
            foreach (var info in fieldInfoObjects)
                result.Units.Add(new TupelViewModel<string, string> { Value1 = info.FieldName, Value2 = info.FieldUnit });
            return result;
        }

        /// <summary>
        /// Gets all batterie inv for calculation.
        /// </summary>
        /// <param name="idList">The id list.</param>
        /// <returns></returns>
        public IEnumerable<BatterieInvDb2Calc> GetAllBatterieInvForCalculation(List<Guid> idList)
        {
            // GetAll is typed as IEnumerable, so the Where below filters in memory after all
            // records are read.
            BatterieInvRepository batterieInvRepository = new BatterieInvRepository(this.Context);
            IEnumerable<Products_PVInvBidirectional> products =  batterieInvRepository.GetAll();
            // A null idList matches every record; a list such as {a, b} keeps only those two IDs,
            // and unknown IDs are skipped silently.
            foreach (Products_PVInvBidirectional item in products.Where(p => idList == null || idList.Contains(p.ID)))
            {
                // Because of yield, nothing is read or converted until the caller enumerates, and
                // each record is converted only when it is reached.
                yield return DbObjectToCalcObject(item);
            }
        }
        
        /// <summary>
        /// Gets all batterie inv for calculation.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BatterieInvDb2Calc> GetAllBatterieInvForCalculation()
        {
            // Null means no ID filter, so every bidirectional inverter is returned.
            return GetAllBatterieInvForCalculation(null);
        }

        /// <summary>
        /// Gets the batterie inv for calculation.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public BatterieInvDb2Calc GetBatterieInvForCalculation(Guid id)
        {
            var idList = new List<Guid> { id };
            // FirstOrDefault stops after the first match and gives null when no record has the ID.
            return GetAllBatterieInvForCalculation(idList).FirstOrDefault();
        }

        /// <summary>
        /// Gets the batterie inv view model.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public DBBatterieInvViewModel GetBatterieInvViewModel(Guid id)
        {
            // A project-file object takes precedence over the database.
            var dbModel = PvInvBidirectionaFromProjectFile;

            if (dbModel == null)
            {
                var repo = new BatterieInvRepository(Context);
                var specification = new BatterieInvSpecification { ProductID = id };
                // First throws InvalidOperationException when no product has this ID.
                dbModel = repo.FindBatterieInvBySpecification(specification).First();
            }
            else if (!dbModel.ID.Equals(id))
            {
                // A project-file object with a different ID yields null; the database is not
                // queried in that case.
                return null;
            }
            

            // The view model map replaces whatever static configuration was set before.
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Products_PVInvBidirectional, DBBatterieInvViewModel>());
            var result = Mapper.Map<Products_PVInvBidirectional, DBBatterieInvViewModel>(dbModel);
            result.NumericEditViewModels = new Dictionary<string, NumericEditViewModel>();
            result.EfficiencyPointsSpline = new System.Collections.ObjectModel.ObservableCollection<TupelViewModel<double, double>>();
            result.EfficiencyPoints = new System.Collections.ObjectModel.ObservableCollection<TupelViewModel<double, double>>();
            // Only a database entity gets its points lazily loaded; a project-file object's points
            // are used as they are. The IsLoaded check avoids a second load.
            if (this.PvInvBidirectionaFromProjectFile == null)
            {
                if (!dbModel.InvBiDirectEfficiencyPoints.IsLoaded)
                {
                    dbModel.InvBiDirectEfficiencyPoints.Load();
                }
            }
            
            // The two Select(a => a) calls pass items through unchanged; the points are ordered by
            // EtaX.
            var mappedEntityCollection = dbModel.InvBiDirectEfficiencyPoints.Select(a => a).OrderBy(a => a.EtaX).Select(a => a);
            // Fractions become percent. For example, points (0.05, 0.92) and (0.5, 0.97) give x
            // [5, 50] and y [92, 97].
            var xCoords = mappedEntityCollection.OrderBy(a => a.EtaX).Select(a => a.EtaX.Value *100.0).ToList();
            var yCoords = mappedEntityCollection.OrderBy(a => a.EtaX).Select(a => a.EtaY.Value * 100.0).ToList();
            // Добавляем в начало нулевую точку для интерполяции
            xCoords.Insert(0, 0);
            // After the inserts, the example becomes x [0, 5, 50] and y [0, 92, 97], so the curve
            // starts at the origin.
            yCoords.Insert(0, 0);
            // The spline is built from the percent coordinates and is read at whole percent values
            // below.
            var spline = new Spline(xCoords.ToArray(),yCoords.ToArray());
            foreach (var point in mappedEntityCollection)
            {
                // The raw points are exposed in percent for editing; SaveViewModel divides them by
                // 100 again.
                result.EfficiencyPoints.Add(new TupelViewModel<double, double>
                {
                    Value1 = point.EtaX.Value * 100,
                    Value2 = point.EtaY.Value * 100,
                });
            }
            // The curve is sampled at i = 5 through 99, which gives 95 points; 0 to 4 and 100 are
            // not sampled.
            for (var i = 5; i < 100; i++)
            {
                result.EfficiencyPointsSpline.Add(new TupelViewModel<double, double>
                                                      {
                                                          Value1 = i,
                                                          Value2 = spline.GetY(i)
                });
            }
            // Each field of the entity type gets one NumericEditViewModel, keyed by FieldName; a
            // repeated FieldName would make Dictionary.Add throw.
            var fieldInfoObjects = GetFieldInfoForType(typeof(Products_PVInvBidirectional));
            foreach (var fieldInfo in fieldInfoObjects)
            {
                
                var nveModel = new NumericEditViewModel
                {
                    FieldDescriptionWithUnit = fieldInfo.FieldDescriptionWithUnit,
                    FieldFactor = fieldInfo.FieldFaktor,
                    FieldName = fieldInfo.FieldName,
                    FieldMask = fieldInfo.FieldMask,
                    Max = fieldInfo.FieldMax.ToFloat(),
                    Min = fieldInfo.FieldMin.ToFloat()
                };
                result.NumericEditViewModels.Add(nveModel.FieldName, nveModel);
            }
            return result;
        }

        /// <summary>
        /// Gets the bat inverter.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public Products_PVInvBidirectional GetBatterieInverter(Guid id)
        {
            var repo = new BatterieInvRepository(Context);
            var specification = new BatterieInvSpecification { ProductID = id };
            // Unlike the view model getters, this always reads the database and throws when no
            // product has the ID.
            return repo.FindBatterieInvBySpecification(specification).First();
        }

        /// <summary>
        /// Gets the DB basic data view model.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public DBBasicDataViewModel GetDBBasicDataViewModel(Guid id)
        {
            // Every company is offered as an (ID, name) pair for selection.
            var companyRepo = new CompanyRepository(Context);
            var availableCompanies = companyRepo.GetAll();
            var result = new DBBasicDataViewModel()
                         {
                             AvailableCompanies = new System.Collections.ObjectModel.ObservableCollection<KeyValuePair<Guid, string>>(),
                         };
            foreach (var company in availableCompanies)
            {
                result.AvailableCompanies.Add(new KeyValuePair<Guid, string>(company.ID, company.Name));
            }

            var certificateRepo = new GenericRepository<Certificate>(Context);

            var availableCertificates = certificateRepo.GetAll();
            result.AvailableCertificates = new Dictionary<Guid, string>();
            foreach (var availableCertificate in availableCertificates)
            {
                // Keyed by ID, so the loop further down can remove the certificates that are
                // already linked.
                result.AvailableCertificates.Add(availableCertificate.ID, availableCertificate.Description);
            }

            // При условии, что в объекте класса PvInvBidirectionaFromProjectFile актуальные параметры преобразователя, наверно, неправильно получать его из базы 
            // по этому получаем объект из БД только в том случае, если в PvInvBidirectional BatterieInvService null.
            var dbObject = PvInvBidirectionaFromProjectFile;
            if (dbObject == null)
            {
                BatterieInvRepository repo = new BatterieInvRepository(Context);
                BatterieInvSpecification specification = new BatterieInvSpecification { ProductID = id };
                // First throws when the ID is unknown.
                dbObject = repo.FindBatterieInvBySpecification(specification).First();
            }

            // Only user-defined products are editable; a null IsUserDefined makes .Value throw.
            result.ReadOnly = !dbObject.IsUserDefined.Value;

            result.UpdatedAt = dbObject.UpdatedAt;
            result.SelectedCertificates = new Dictionary<Guid, string>();
            // For a project-file object no certificates are loaded, so SelectedCertificates stays
            // empty and every certificate stays available.
            if (PvInvBidirectionaFromProjectFile == null)
            {
                dbObject.ProductCertificates.Load();
                // Keyed by the certificate's ID, as SaveDBBasicDataViewModel links them again by
                // it, and no longer offered as available.
                foreach (ProductCertificate productCertificate in dbObject.ProductCertificates)
                {
                    result.SelectedCertificates.Add(
                        productCertificate.Certificates.ID,
                        productCertificate.Certificates.Description);
                    result.AvailableCertificates.Remove(productCertificate.Certificates.ID);
                }
            }
            // Company must be non-null here.
            result.CompanyID = dbObject.Company.ID;
            result.ID = dbObject.ID;
            result.Name = dbObject.Name;
            result.Description = dbObject.Description;
            // Comparing with true turns a null Discontinued into false.
            result.Discontinued = dbObject.Discontinued == true;
            return result;
        }

        /// <summary>
        /// Saves the DB basic data view model.
        /// </summary>
        /// <param name="dbBasicDataViewModel">The DB basic data view model.</param>
        public void SaveDBBasicDataViewModel(DBBasicDataViewModel dbBasicDataViewModel)
        {
            // Saving always targets the database entity with the view model's ID, even when a
            // project-file object is set.
            var repo = new BatterieInvRepository(Context);
            var specification = new BatterieInvSpecification { ProductID = dbBasicDataViewModel.ID };
            // First throws when no product has the ID.
            SetEntityValuesFromViewModel(repo.FindBatterieInvBySpecification(specification).First(), dbBasicDataViewModel);
        }

        /// <summary>
        /// Saves the batterie inv view model.
        /// </summary>
        /// <param name="dbBatterieInvViewModel">The batterie inv view model.</param>
        public void SaveViewModel(DBBatterieInvViewModel dbBatterieInvViewModel)
        {
            var repo = new BatterieInvRepository(Context);
            var specification = new BatterieInvSpecification { ProductID = dbBatterieInvViewModel.ID };
            var dbModel = repo.FindBatterieInvBySpecification(specification).First();

            // The Map(source, destination) overload copies the view model's values onto the
            // existing entity instead of creating a new one.
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DBBatterieInvViewModel, Products_PVInvBidirectional>());
            Mapper.Map(dbBatterieInvViewModel, dbModel);

            // The stored points are replaced by the edited ones; percent becomes a fraction again,
            // so the point (5, 92) is stored as (0.05, 0.92), undoing GetBatterieInvViewModel.
            var pointRepo = new GenericRepository<InvBiDirectEfficiencyPoints>(Context);
            // ToArray takes a snapshot, so removing points cannot change the collection being
            // looped over.
            foreach (var point in dbModel.InvBiDirectEfficiencyPoints.ToArray())
            {
                pointRepo.Remove(point);
            }
            foreach (var point in dbBatterieInvViewModel.EfficiencyPoints)
            {
                // Each edited point gets a new Guid; old point IDs are not kept.
                var newPoint = new InvBiDirectEfficiencyPoints { ID = Guid.NewGuid(), EtaX = point.Value1 / 100, EtaY = point.Value2 / 100 };
                dbModel.InvBiDirectEfficiencyPoints.Add(newPoint);
                // The new point is attached to the entity's collection and also registered with
                // the repository.
                pointRepo.Add(newPoint);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the pv inv bidirectiona from project file.
        /// </summary>
        /// <value>
        /// The pv inv bidirectiona from project file.
        /// </value>
        public Products_PVInvBidirectional PvInvBidirectionaFromProjectFile { get; set; }
        
        #endregion
    }
}
