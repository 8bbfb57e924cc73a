/*
 * Pairs a LoanTypeEnum value with a display Name and a fixed xmlName label, all held in plain
 * settable properties; LoanModel.LoanDict creates the instances.
 */
using QuareTix.Serialization;
using System.Xml.Serialization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Windows.Forms.Design;

namespace QuareTix.CPR_WebService
{
    public class LoanType
    {
        private LoanTypeEnum _typeEnum;
        public LoanTypeEnum TypeEnum
        {
            get { return _typeEnum; }
            set { _typeEnum = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The persistence code never reads this; it saves and matches the TypeEnum name instead.
        /// </summary>
        private string _xmlName;
        public string xmlName
        {
            get { return _xmlName; }
            set { _xmlName= value; }
        }
    }
}
