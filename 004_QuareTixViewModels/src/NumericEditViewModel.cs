using System;

namespace QuareTix.ViewModels
{
    /// <summary>
    /// How one numeric field of a product is edited: caption with unit, input mask, limits and
    /// type, taken from the product's field info. Keyed by FieldName in the edit view models.
    /// </summary>
    public class NumericEditViewModel
    {
        public string FieldDescriptionWithUnit { get; set; }

        public float FieldFactor { get; set; }

        public string FieldMask { get; set; }

        public string FieldName { get; set; }

        public Type FieldType { get; set; }

        public float Max { get; set; }

        public float Min { get; set; }
    }
}
