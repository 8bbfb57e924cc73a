/*
 * Converts grid-connected inverter products between their stored entities and an editable view
 * model, and writes edits back. An entity comes either from the InvGridConnFromProjectFile
 * property or from an InverterGridConRepository query by product ID. It is mapped with AutoMapper,
 * some fractions are scaled up for display, and scaled down again on save. The MPP tracker list
 * and efficiency points are rebuilt on each load and save, and a spline sampled from the
 * efficiency points is built for the view. Each method resets the static AutoMapper configuration
 * before mapping, so only the map created just before a Map call is available to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using QuareTix.Common;
using QuareTix.Contracts.Model;
using QuareTix.Contracts.Services;
using QuareTix.DB.PV3;
using QuareTix.PVSOL;
using QuareTix.PVSOL.Properties;
using QuareTix.Serialization;
using QuareTix.Simulation.MathHelpers;
using QuareTix.ViewModels;
using Products_PVInvGridConn = QuareTix.Contracts.Model.Products_PVInvGridConn;

namespace QuareTix.PVSOL.Services
{
    /// <summary>
    /// Repository and context access come from the ProductService base class, whose Context and
    /// GetFieldInfoForType are used throughout.
    /// </summary>
    public class InverterGridConService : ProductService, IInverterGridConService
    {
        /// <summary>
        /// When set, both Get methods use this entity and ignore their id argument, skipping the
        /// repository query.
        /// </summary>
        private Products_PVInvGridConn invGridConnFromProjectFile;

        public InverterGridConService()
        {
        }

        public Products_PVInvGridConn InvGridConnFromProjectFile { get => invGridConnFromProjectFile; set => invGridConnFromProjectFile = value; }

        public DbInverterGridConViewModel GetGetInverterGridConViewModelByObject(Products_PVInvGridConn inv)
        {
            // Reset clears any map left by another method; the static configuration then holds
            // only this one map until the next Reset.
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<Products_PVInvGridConn, DbInverterGridConViewModel>());
            DbInverterGridConViewModel dbInvGridViewModel = Mapper.Map<Products_PVInvGridConn, DbInverterGridConViewModel>(inv);
            dbInvGridViewModel.NumericEditViewModels = new Dictionary<string, NumericEditViewModel>();

            dbInvGridViewModel.MppGridCaptions.Clear();

            // Points are sorted by EtaX so the spline built below receives its x values in
            // ascending order; EtaY is stored as a fraction and shown in percent, e.g. 0.965
            // becomes 96.5. A point whose EtaX or EtaY is null makes .Value throw.
            var eff = inv.InvEfficiencyPoints.Select(a => a).OrderBy(a => a.EtaX);
            foreach (var invEfficiencyPoint in eff)
            {
                dbInvGridViewModel.EfficiencyPoints.Add(new TupelViewModel<double, double>() {Value1 = invEfficiencyPoint.EtaX.Value, Value2 = invEfficiencyPoint.EtaY.Value*100f});
            }

            dbInvGridViewModel.MppTracker.Clear();
            // Trackers are added in ascending Postion order, so list index and position line up
            // when positions run 0, 1, 2 and so on.
            var mPP = inv.InvMPP.Select(a => a).OrderBy(a => a.Postion);
            // Re-initializing replaces the product map, which is no longer needed once the view
            // model above is built.
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<InvMPP, DBMppTracker>());
            foreach (var invMpp in mPP)
            {
                DBMppTracker destination = Mapper.Map<InvMPP, DBMppTracker>(invMpp);
                dbInvGridViewModel.MppTracker.Add(destination);
            }
            // Must run after EfficiencyPoints is filled, since the spline is built from that list.
            SetCapactiyCurrentSplineValues(dbInvGridViewModel);

            // One NumericEditViewModel per product field, keyed by field name; Dictionary.Add
            // throws if two infos share a FieldName.
            List<ProductFieldInfo> infos = GetFieldInfoForType(typeof(Products_PVInvGridConn));
            foreach (ProductFieldInfo productFieldInfo in infos)
            {
                NumericEditViewModel model = new NumericEditViewModel();
                model.FieldDescriptionWithUnit = productFieldInfo.FieldDescriptionWithUnit;
                model.FieldFactor = productFieldInfo.FieldFaktor;
                model.FieldName = productFieldInfo.FieldName;
                model.FieldMask = productFieldInfo.FieldMask;
                model.Max = productFieldInfo.FieldMax.ToFloat();
                model.Min = productFieldInfo.FieldMin.ToFloat();
                model.FieldType = productFieldInfo.FieldType;
                dbInvGridViewModel.NumericEditViewModels.Add(model.FieldName, model);
            }
            // Recorded so SetNumberOfMPPTRacker can later compare the requested count with the
            // list's actual length.
            dbInvGridViewModel.NumberOfMppTracker = dbInvGridViewModel.MppTracker.Count;

            // Stored fractions are shown as percent (0.98 becomes 98) and consumption and feed-in
            // values are multiplied by 1000; SaveViewModel divides by the same factors.
            dbInvGridViewModel.MatchingEtaMPP20 = dbInvGridViewModel.MatchingEtaMPP20 * 100f;
            dbInvGridViewModel.MatchingEtaMPP100 = dbInvGridViewModel.MatchingEtaMPP100 * 100f;
            dbInvGridViewModel.StandbyConsumption = dbInvGridViewModel.StandbyConsumption * 1000f;
            dbInvGridViewModel.NightConsumption = dbInvGridViewModel.NightConsumption*1000f;
            dbInvGridViewModel.ChangeOfEtaDependentOnVoltage = dbInvGridViewModel.ChangeOfEtaDependentOnVoltage * 100;
            dbInvGridViewModel.FeedInFrom = dbInvGridViewModel.FeedInFrom * 1000f;
            // Only user-defined products are editable; a null IsUserDefined makes .Value throw.
            dbInvGridViewModel.ReadOnly = !inv.IsUserDefined.Value;

            // The four captions for the MPP grid columns are taken in this order; each named field
            // must exist in infos, because the FirstOrDefault result is dereferenced directly.
            ProductFieldInfo productFieldInfo1 = infos.FirstOrDefault(a => a.FieldName.Equals(Resources.PVInvGridCon_Caption_Pnom));
            dbInvGridViewModel.MppGridCaptions.Add(productFieldInfo1.FieldDescriptionWithUnit);
            productFieldInfo1 = infos.FirstOrDefault(a => a.FieldName.Equals(Resources.PVInvGridCon_Caption_Vol_Start));
            dbInvGridViewModel.MppGridCaptions.Add(productFieldInfo1.FieldDescriptionWithUnit);
            productFieldInfo1 = infos.FirstOrDefault(a => a.FieldName.Equals(Resources.PVInvGridCon_Caption_Vol_Min));
            dbInvGridViewModel.MppGridCaptions.Add(productFieldInfo1.FieldDescriptionWithUnit);
            productFieldInfo1 = infos.FirstOrDefault(a => a.FieldName.Equals(Resources.PVInvGridCon_Caption_Vol_Max));
            dbInvGridViewModel.MppGridCaptions.Add(productFieldInfo1.FieldDescriptionWithUnit);
            return dbInvGridViewModel;
        }

        /// <summary>
        /// Every tracker after the first is replaced by a copy of tracker 0, keeping only its own
        /// position index and receiving a fresh ID. The list must contain at least one tracker.
        /// </summary>
        public void EqualizeAllMppTrackerValues(DbInverterGridConViewModel dbInverterGridConViewModel)
        {
            DBMppTracker primaryMPPTracker = dbInverterGridConViewModel.MppTracker[0];
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DBMppTracker, DBMppTracker>());
            for (int i = 1; i < dbInverterGridConViewModel.MppTracker.Count; i++)
            {
                DBMppTracker destination = Mapper.Map<DBMppTracker, DBMppTracker>(primaryMPPTracker);
                destination.ID = Guid.NewGuid();
                destination.Postion = i;
                dbInverterGridConViewModel.MppTracker[i] = destination;
            }
        }

        public DBBasicDataViewModel GetDBBasicDataViewModel(Guid id)
        {
            // The project-file entity takes precedence over the database; First throws if no
            // product matches the id.
            var invGridCon = InvGridConnFromProjectFile;
            if (invGridCon == null)
            {
                var repos = new InverterGridConRepository(Context);
                var spec = new InverterGridConSpecification() { ProductID = id };
                invGridCon =
                    repos.GetBySpec<Products_PVInvGridConn>(spec).First();
            }
            return GetDBBasicDataViewModel(invGridCon);
        }

        public DbInverterGridConViewModel GetInverterGridConViewModel(Guid id)
        {
            var invGridCon = InvGridConnFromProjectFile;
            if (invGridCon == null)
            {
                var repos = new InverterGridConRepository(Context);
                var spec = new InverterGridConSpecification() { ProductID = id };
                // The tracker and efficiency collections are loaded explicitly because
                // GetGetInverterGridConViewModelByObject reads both.
                invGridCon = repos.FindInverterGridConBySpecification(spec).First();

                if (!invGridCon.InvMPP.IsLoaded)
                    invGridCon.InvMPP.Load();

                if (!invGridCon.InvEfficiencyPoints.IsLoaded)
                    invGridCon.InvEfficiencyPoints.Load();
            }
            return GetGetInverterGridConViewModelByObject(invGridCon);
        }

        public void SaveDbBasicDataViewModel(DBBasicDataViewModel dbBasicDataViewModel)
        {
            var repos = new InverterGridConRepository(Context);
            var spec = new InverterGridConSpecification() {ProductID = dbBasicDataViewModel.ID};
            Products_PVInvGridConn invGridCon =
                repos.GetBySpec<Products_PVInvGridConn>(spec).First();

            // The basic-data fields are copied by the base-class helper onto the entity just
            // loaded.
            SetEntityValuesFromViewModel(invGridCon, dbBasicDataViewModel);
        }

        public void SaveViewModel(DbInverterGridConViewModel dbInverterGridConViewModel)
        {
            var repos = new InverterGridConRepository(Context);
            var spec = new InverterGridConSpecification() { ProductID = dbInverterGridConViewModel.ID };
            Products_PVInvGridConn invGridCon = repos.GetBySpec<Products_PVInvGridConn>(spec).First();

            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DbInverterGridConViewModel, Products_PVInvGridConn>());
            // Maps onto the tracked entity in place, so its scalar fields now hold the view
            // model's display-scaled values until the divisions at the end.
            Mapper.Map(dbInverterGridConViewModel, invGridCon);

            #region InvMPP
            GenericRepository<InvMPP> invMppRepo = new GenericRepository<InvMPP>(Context);
            // ToArray takes a snapshot so removing items does not change the collection while it
            // is being enumerated. All old trackers are removed and the list is rebuilt from the
            // view model.
            foreach (InvMPP invMpp in invGridCon.InvMPP.ToArray())
            {
                invMppRepo.Remove(invMpp);
            }

            int index = 0;
            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DBMppTracker, InvMPP>());
            foreach (DBMppTracker dbMppTracker in dbInverterGridConViewModel.MppTracker)
            {
                // Mapped trackers keep the IDs and positions held in the view model.
                var destination = Mapper.Map<DBMppTracker, InvMPP>(dbMppTracker);
                invMppRepo.Add(destination);
                invGridCon.InvMPP.Add(destination);
                index++;
            }
            #endregion
            #region InvEfficiencyPoint

            GenericRepository<InvEfficiencyPoint> invEffiPointRepo = new GenericRepository<InvEfficiencyPoint>(Context);

            // Efficiency points are likewise replaced wholesale, and each new one gets a fresh ID.
            foreach (InvEfficiencyPoint invEfficiencyPoint in invGridCon.InvEfficiencyPoints.ToArray())
            {
                invEffiPointRepo.Remove(invEfficiencyPoint);
            }
            foreach (var valueViewModel in dbInverterGridConViewModel.EfficiencyPoints)
            {
                var newEffPoint = new InvEfficiencyPoint();
                newEffPoint.ID = Guid.NewGuid();
                newEffPoint.EtaX = valueViewModel.Value1;
                // Converts percent back to the stored fraction, e.g. 96.5 becomes 0.965.
                newEffPoint.EtaY = valueViewModel.Value2/100f;
                invGridCon.InvEfficiencyPoints.Add(newEffPoint);
                invEffiPointRepo.Add(newEffPoint);
            }
            #endregion

            // Must follow the Mapper.Map call above, which copied the display values; dividing
            // here undoes the load scaling, e.g. 98 becomes 0.98.
            invGridCon.MatchingEtaMPP20 = (invGridCon.MatchingEtaMPP20/100f);
            invGridCon.MatchingEtaMPP100 = (invGridCon.MatchingEtaMPP100/100f);
            invGridCon.StandbyConsumption = (invGridCon.StandbyConsumption/1000f);
            invGridCon.NightConsumption = (invGridCon.NightConsumption/1000f);
            invGridCon.ChangeOfEtaDependentOnVoltage = (invGridCon.ChangeOfEtaDependentOnVoltage / 100f);
            invGridCon.FeedInFrom = (invGridCon.FeedInFrom / 1000f);
        }

        public void SetCapactiyCurrentSplineValues(DbInverterGridConViewModel dbInvGridViewModel)
        {
            // The first array passed to the spline holds EtaX values and the second the percent
            // EtaY values; both start with an origin point (0, 0).
            List<double> currentValues = new List<double>();
            List<double> efficencyValues = new List<double>();

            currentValues.Add(0);
            efficencyValues.Add(0);
            foreach (var effiPoint in dbInvGridViewModel.EfficiencyPoints)
            {
                efficencyValues.Add(effiPoint.Value1);
                currentValues.Add(effiPoint.Value2);
            }
            dbInvGridViewModel.EfficiencyPointsSpline.Clear();
            Spline spline = new Spline(efficencyValues.ToArray(), currentValues.ToArray());
            // Samples the curve at the whole-number x values 0 to 99, giving 100 points for the
            // chart.
            for (int i = 0; i < 100; i++)
            {
                dbInvGridViewModel.EfficiencyPointsSpline.Add(new TupelViewModel<double, double>() { Value1 = i, Value2 = spline.GetY(i) });
            }
        }

        public void SetNumberOfMPPTRacker(DbInverterGridConViewModel dbInverterGridConViewModel)
        {
            // Shrinking removes trackers from the end; e.g. with 5 trackers and a target of 2, the
            // loop removes indices 4, 3 and 2.
            if (dbInverterGridConViewModel.NumberOfMppTracker < dbInverterGridConViewModel.MppTracker.Count())
            {
                int count = dbInverterGridConViewModel.MppTracker.Count();
                for (int i = count; i > dbInverterGridConViewModel.NumberOfMppTracker; i--)
                {
                    dbInverterGridConViewModel.MppTracker.RemoveAt(i - 1);
                }
            }
            // Growing clones tracker 0, which must exist; e.g. with 2 trackers and a target of 4,
            // copies with positions 2 and 3 and new IDs are appended.
            if (dbInverterGridConViewModel.NumberOfMppTracker > dbInverterGridConViewModel.MppTracker.Count())
            {
                int count = dbInverterGridConViewModel.MppTracker.Count();
                
                Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DBMppTracker, DBMppTracker>());
                DBMppTracker source = dbInverterGridConViewModel.MppTracker[0];
                for (int i = count; i < dbInverterGridConViewModel.NumberOfMppTracker; i++)
                {
                    // The same-type map yields a separate instance, so each added tracker can take
                    // its own ID and position.
                    DBMppTracker dest = Mapper.Map<DBMppTracker, DBMppTracker>(source);
                    dest.ID = Guid.NewGuid();
                    dest.Postion = i;
                    dbInverterGridConViewModel.MppTracker.Add(dest);
                }
            }
        }

        public Dictionary<string, string> ValidateInverterGridConViewModel(DbInverterGridConViewModel dbInverterGridConViewModel)
        {
            Dictionary<string, string> failedValidations = new Dictionary<string, string>();

            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DbInverterGridConViewModel, PVInvGridConnVerficationModel>());
            // Builds the input for PVInvGridConnVerfication from the view model, its field
            // metadata, its trackers and its efficiency points.
            var model = Mapper.Map<DbInverterGridConViewModel, PVInvGridConnVerficationModel>(dbInverterGridConViewModel);
            List<ProductFieldInfo> productFieldInfos = GetFieldInfoForType(typeof(Products_PVInvGridConn));
            foreach (ProductFieldInfo productFieldInfo in productFieldInfos)
            {
                ProductFieldInfo fieldInfo = productFieldInfo;
                FieldDescription fieldDescription = new FieldDescription(){FieldName = fieldInfo.FieldName, Unit = fieldInfo.FieldUnit, FieldCaption = fieldInfo.FieldDescription};
                model.FieldDescriptions.Add(fieldDescription);
            }

            productFieldInfos = GetFieldInfoForType(typeof(InvMPP));
            foreach (ProductFieldInfo productFieldInfo in productFieldInfos)
            {
                ProductFieldInfo fieldInfo = productFieldInfo;
                // Tracker fields get a name and unit but no caption, unlike the product fields
                // above.
                FieldDescription fieldDescription = new FieldDescription() { FieldName = fieldInfo.FieldName, Unit = fieldInfo.FieldUnit};
                model.FieldDescriptions.Add(fieldDescription);
            }

            Mapper.Reset(); Mapper.Initialize(cfg => cfg.CreateMap<DBMppTracker, VerificationMPP>());
            foreach (DBMppTracker mppTracker in dbInverterGridConViewModel.MppTracker)
            {
                var mppVerification = Mapper.Map<DBMppTracker, VerificationMPP>(mppTracker);
                model.MppList.Add(mppVerification);
            }

            foreach (TupelViewModel<double, double> tupelViewModel in dbInverterGridConViewModel.EfficiencyPoints)
            {
                // Efficiency points are passed as fractions, as they are stored, not in the
                // percent shown in the view.
                model.EfficiencyPointsVerification.Add(new VerificationEfficiencyPoint() {EtaX = tupelViewModel.Value1, EtaY = tupelViewModel.Value2/100});
            }


            PVInvGridConnVerfication verfication = new PVInvGridConnVerfication(model);

            // CheckModules records its findings in failedValidations, which is returned as is.
            verfication.CheckModules(failedValidations, false);
            return failedValidations;
        }
    }
}
