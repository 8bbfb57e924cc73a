using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using QuareTix.PVexpress.Deklarationen;

namespace QuareTix.Common
{
    /// <summary>
    /// The field name a lambda selects, in the forms ReportWriter calls: static with the type
    /// named, static with an instance, and on the inverter wrapper. The report looks the name up
    /// in the product field list, which is keyed by the database fields; for the inverter wrapper
    /// the name is therefore that of the database field its property reads.
    /// </summary>
    public static class ReflectionExtensions
    {
        private static readonly Dictionary<string, string> InverterDbFields = new Dictionary<string, string>
        {
            { "AcPowerRating", "AC_PowerRating" }, { "ChangeOfEta", "ChangeOfEtaDependentOnVoltage" },
            { "DcInputCount", "DC_InputCount" }, { "DcPowerRating", "DC_PowerRating" },
            { "MatchingEtaMpp100", "MatchingEtaMPP100" }, { "MatchingEtaMpp20", "MatchingEtaMPP20" },
            { "MaxAcPower", "MaxAC_Power" }, { "MaxCurrentDc", "MaxCurrentDC" }, { "MaxDcPower", "MaxDC_Power" },
            { "MaxInputVoltageDc", "MaxInputVoltageDC" }, { "NominalVoltageDc", "NominalVoltageDC" },
            { "NumberOfMpPs", "Anzahl_MPP_Tracker" },
        };

        public static string FieldName<TObj, TProp>(Expression<Func<TObj, TProp>> property)
        {
            string name = ((MemberExpression)property.Body).Member.Name;
            return typeof(TObj) == typeof(InverterWrapper) && InverterDbFields.ContainsKey(name) ? InverterDbFields[name] : name;
        }

        public static string FieldName<TObj, TProp>(TObj obj, Expression<Func<TObj, TProp>> property)
        {
            return FieldName(property);
        }

        public static string FieldName<TProp>(this InverterWrapper inverter, Expression<Func<InverterWrapper, TProp>> property)
        {
            return FieldName(property);
        }
    }
}
