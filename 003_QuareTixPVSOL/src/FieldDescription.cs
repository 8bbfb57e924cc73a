/*
 * A plain holder pairing a field's name with its display caption and unit; each is a settable
 * string that starts as null.
 */
namespace QuareTix.PVSOL
{
    public class FieldDescription
    {
        string _FieldCaption;
        public string FieldCaption
        {
            get { return _FieldCaption; }
            set { _FieldCaption = value; }
        }

        string _FieldName;
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        string _Unit;
        public string Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }
    }
}
