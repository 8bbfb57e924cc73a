/*
 * Pairs a value of type T with an Id that keys lookups of caption, unit and limits in the
 * ValidatorList singleton, plus an optional resource key for a localized text. Implicit
 * conversions let callers pass and read plain T values in place of the wrapper.
 */
using QuareTix.Common;
using QuareTix.Properties;

namespace QuareTix.PVexpress.Deklarationen {
    public class ValueClass<T> {
        public ValueClass(T aValue, string aId) {
            Value = aValue;
            Id = aId;
        }

        /// <summary>
        /// A value without a validator entry; callers also assign and read plain values, which the
        /// conversions below wrap and unwrap.
        /// </summary>
        public ValueClass(T aValue) : this(aValue, null) {
        }

        /// <summary>
        /// The wrapper built here has a null Id, which the lookup properties below then pass to
        /// ValidatorList.
        /// </summary>
        public static implicit operator ValueClass<T>(T aValue) {
            return new ValueClass<T>(aValue);
        }

        /// <summary>
        /// Reads Value directly, so converting a null wrapper throws NullReferenceException.
        /// </summary>
        public static implicit operator T(ValueClass<T> aValueClass) {
            return aValueClass.Value;
        }

        public string ResourceString { set; private get; }

        public string GreyString {
            get {
                var ret = Resources.ResourceManager.GetString(ResourceString, Resources.Culture);
                return ret;
            }
        }

        public T Value { get; set; }

        /// <summary>
        /// These lookups run on every read and are not cached, so changing Id changes all of them.
        /// </summary>
        public string Caption { get { return ValidatorList.Instance.GetCaption(Id); } }
        public string ShortCaption { get { return ValidatorList.Instance.GetShortCaption(Id); } }
        public string Unit { get { return ValidatorList.Instance.GetUnit(Id); } }
        public string UnitID { get { return ValidatorList.Instance.GetUnitID(Id); } }
        public string UnitGroupID { get { return ValidatorList.Instance.GetUnitGroupID(Id); } }
        public string Min { get { return ValidatorList.Instance.GetMin(Id); } }
        public string Max { get { return ValidatorList.Instance.GetMax(Id); } }
        /// <summary>
        /// A null Value or Unit adds an empty string to the concatenation.
        /// </summary>
        public string ValueAndUnit { get { return Value + StringHelper.Space + Unit; } }

        public string Id { set; get; }

        public string GetCaptionAndValue() {
            var ret = Caption + ": " + ValueAndUnit;
            return ret;
        }
    }
}
