using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuareTix.Common.UnitConversion
{
    /// <summary>
    ///  interface to implement Unit Converter Data Access Object 
    /// </summary>
    public interface IUnitConverterDAO
    {
        #region Retrieve Methods

        /// <summary>
        /// Retrieves all the units from the repository
        /// </summary>
        Dictionary<Guid, Unit> RetrieveUnits();

        /// <summary>
        /// Retrieves all the quanitities from the repository
        /// </summary>
        Dictionary<Guid, Quantity> RetrieveQuantities();

        /// <summary>
        /// Retrieves all the unit systems from the repository.
        /// </summary>
        Dictionary<Guid, UnitSystem> RetrieveSystems();
        #endregion

        #region Save Methods
        /// <summary>
        /// Saves the units in the argument into the repository
        /// </summary>
        /// <param name="units">dictionary ofunits to save into the repository.</param>
        void SaveUnits( Dictionary<Guid, Unit> units );

        /// <summary>
        /// Saves the quantities in the argument into the repository
        /// </summary>
        /// <param name="quantities">dictionary of quantities to save into the repository.</param>
        void SaveQuantities( Dictionary<Guid, Quantity> quantities );

        /// <summary>
        /// Saves the unit systems in the argument into the repository
        /// </summary>
        /// <param name="systems">dictionary of unit systems to save into the repository.</param>
        void SaveSystems( Dictionary<Guid, UnitSystem> systems );
        #endregion

        #region Database Methods
        /// <summary>
        /// Create the database at the specified locatioin or opens one that already exists at that location.
        /// </summary>
        /// <param name="unitConverterConfFile">the xml file describing the location of the database file.</param>
        /// <param name="schemaFile">the xml file describing the schema of the database file.</param>
        void OpenDatabase( string unitConverterConfFile, string schemaFile );

        /// <summary>
        /// Create the database at the default location or opens one that already exists at that location.
        /// </summary>
        void OpenDatabase( );

        /// <summary>
        /// Closes the database
        /// </summary>
        void CloseDatabase();
        #endregion
    }
}
