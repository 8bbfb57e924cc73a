using QuareTix.Common;

namespace QuareTix.TelriLor
{
    /// <summary>
    /// Das Objekt dient zur Speicherung von Fehlern im Basic_error- und Warning- buffer.
    /// </summary>
    public class ErrorObj
    {
        private string _ErrorText;
        public string ErrorText
        {
            get { return _ErrorText; }
            set { _ErrorText = value; }
        }

        private ErrorType _Typ;
        public ErrorType Typ
        {
            get { return _Typ; }
            set { _Typ = value; }
        }
        
        /// <summary>
        /// Holds one error or warning entry; neither value is checked, so null text is kept as
        /// given.
        /// </summary>
        public ErrorObj(string aErrorText, ErrorType aTyp)
        {
            this.ErrorText = aErrorText;
            this.Typ = aTyp;
        }
    }
}
