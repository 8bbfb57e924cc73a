/*
 * Defines a photovoltaic-module entity for the Entity Framework ObjectContext model: a factory
 * that fills four required values, a set of nullable scalar measurements, a link to a PV_CellType,
 * and two derived members. Every scalar setter runs the same sequence: its Changing hook,
 * ReportPropertyChanging, the store through StructuralObject.SetValidValue, ReportPropertyChanged,
 * then its Changed hook. This lets the object context track each edit. The cell-type link is kept
 * by the RelationshipManager rather than in a field of this class. ModuleEfficiency_ computes a
 * figure from MPP_Voltage, MPP_Current, Width and Height, and PV_CellTypeID prefers the loaded
 * PV_CellType's ID over its own field.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using QuareTix.Contracts.Infrastructure;

namespace QuareTix.Contracts.Model
{
    [EdmEntityTypeAttribute(NamespaceName="QuareTix.DB.PV3", Name="Products_PVModule")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [Alsavex_Product3("441CCD2F-407E-4508-829E-5C88B57C7685")]
    public partial class Products_PVModule : Product, QuareTix.DB.IProduct, QuareTix.ViewModels.IPvModuleVerificationModel, QuareTix.ViewModels.IPvModuleCalculationModel
    {
        #region Factory Methods
    
        /// <summary>
        /// Create a new Products_PVModule object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createdAt">Initial value of the CreatedAt property.</param>
        /// <param name="updatedAt">Initial value of the UpdatedAt property.</param>
        public static Products_PVModule CreateProducts_PVModule(global::System.Guid id, global::System.String name, global::System.DateTime createdAt, global::System.DateTime updatedAt)
        {
            // Uses the parameterless constructor, so anything not assigned below keeps its
            // default. Each scalar declared in this class starts null, no PV_CellType is attached,
            // and the object belongs to no context until a caller adds it.
            Products_PVModule products_PVModule = new Products_PVModule();
            // The key is supplied by the caller; this method neither generates nor checks it, so a
            // duplicate ID only surfaces when the context or store rejects it.
            products_PVModule.ID = id;
            products_PVModule.Name = name;
            products_PVModule.CreatedAt = createdAt;
            // UpdatedAt is taken as given and is not compared with CreatedAt, so an UpdatedAt
            // earlier than CreatedAt is accepted.
            products_PVModule.UpdatedAt = updatedAt;
            return products_PVModule;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Mapped as a non-key column that may hold null, which is why the type is double?.
        /// DataMember puts it in the data contract, and every scalar below follows the same
        /// pattern.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> SpecifiedOutputPower
        {
            get
            {
                // Returns the stored value as is, with no computation or conversion, so a null
                // written earlier reads back as null.
                return _SpecifiedOutputPower;
            }
            set
            {
                // The order matters. The Changing hook and ReportPropertyChanging run while the
                // old value is still in the field, so the context can read it as the original
                // before it is overwritten. ReportPropertyChanged and the Changed hook follow the
                // store. Moving the assignment ahead of ReportPropertyChanging would give the
                // context the new value in place of the original.
                OnSpecifiedOutputPowerChanging(value);
                // The string identifies the member to the context, so it must match the property
                // name exactly. Renaming the property means changing the string in both report
                // calls.
                ReportPropertyChanging("SpecifiedOutputPower");
                // For a nullable double, SetValidValue passes the value through, so null, zero,
                // negative numbers and NaN are all stored unless an OnSpecifiedOutputPowerChanging
                // implementation throws first.
                _SpecifiedOutputPower = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SpecifiedOutputPower");
                OnSpecifiedOutputPowerChanged();
            }
        }
        /// <summary>
        /// Backing field for SpecifiedOutputPower. Writing it directly bypasses both reports and
        /// both hooks, so the context would not see the change and it might not be saved.
        /// </summary>
        private Nullable<double> _SpecifiedOutputPower;
        /// <summary>
        /// Optional hooks: Changing receives the incoming value while the old one is still stored,
        /// and Changed runs after the store. If no part of the class implements them, the language
        /// drops the calls and the evaluation of their arguments.
        /// </summary>
        partial void OnSpecifiedOutputPowerChanging(Nullable<double> value);
        partial void OnSpecifiedOutputPowerChanged();
    
        /// <summary>
        /// This is the stored efficiency. ModuleEfficiency_ below computes its own figure and never
        /// reads this one, so the two can differ.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ModuleEfficiency
        {
            get
            {
                return _ModuleEfficiency;
            }
            set
            {
                OnModuleEfficiencyChanging(value);
                ReportPropertyChanging("ModuleEfficiency");
                _ModuleEfficiency = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModuleEfficiency");
                OnModuleEfficiencyChanged();
            }
        }
        private Nullable<double> _ModuleEfficiency;
        partial void OnModuleEfficiencyChanging(Nullable<double> value);
        partial void OnModuleEfficiencyChanged();
    
        /// <summary>
        /// Read by ModuleEfficiency_, which divides by Width * Height and returns 1 unless both are
        /// positive. This setter reports a change of Height only, not of ModuleEfficiency_.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Height
        {
            get
            {
                return _Height;
            }
            set
            {
                OnHeightChanging(value);
                ReportPropertyChanging("Height");
                _Height = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Height");
                OnHeightChanged();
            }
        }
        private Nullable<double> _Height;
        partial void OnHeightChanging(Nullable<double> value);
        partial void OnHeightChanged();
    
        /// <summary>
        /// Width is the other factor of ModuleEfficiency_'s divisor. A null, zero, negative or NaN
        /// width sends that property to its fallback of 1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Width
        {
            get
            {
                return _Width;
            }
            set
            {
                OnWidthChanging(value);
                ReportPropertyChanging("Width");
                _Width = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Width");
                OnWidthChanged();
            }
        }
        private Nullable<double> _Width;
        partial void OnWidthChanging(Nullable<double> value);
        partial void OnWidthChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> DepthOfPanel
        {
            get
            {
                return _DepthOfPanel;
            }
            set
            {
                OnDepthOfPanelChanging(value);
                ReportPropertyChanging("DepthOfPanel");
                _DepthOfPanel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DepthOfPanel");
                OnDepthOfPanelChanged();
            }
        }
        private Nullable<double> _DepthOfPanel;
        partial void OnDepthOfPanelChanging(Nullable<double> value);
        partial void OnDepthOfPanelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> WidthOfFrame
        {
            get
            {
                return _WidthOfFrame;
            }
            set
            {
                OnWidthOfFrameChanging(value);
                ReportPropertyChanging("WidthOfFrame");
                _WidthOfFrame = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WidthOfFrame");
                OnWidthOfFrameChanged();
            }
        }
        private Nullable<double> _WidthOfFrame;
        partial void OnWidthOfFrameChanging(Nullable<double> value);
        partial void OnWidthOfFrameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ShortCircuitCurrent
        {
            get
            {
                return _ShortCircuitCurrent;
            }
            set
            {
                OnShortCircuitCurrentChanging(value);
                ReportPropertyChanging("ShortCircuitCurrent");
                _ShortCircuitCurrent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShortCircuitCurrent");
                OnShortCircuitCurrentChanged();
            }
        }
        private Nullable<double> _ShortCircuitCurrent;
        partial void OnShortCircuitCurrentChanging(Nullable<double> value);
        partial void OnShortCircuitCurrentChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> OpenCircuitVoltage
        {
            get
            {
                return _OpenCircuitVoltage;
            }
            set
            {
                OnOpenCircuitVoltageChanging(value);
                ReportPropertyChanging("OpenCircuitVoltage");
                _OpenCircuitVoltage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OpenCircuitVoltage");
                OnOpenCircuitVoltageChanged();
            }
        }
        private Nullable<double> _OpenCircuitVoltage;
        partial void OnOpenCircuitVoltageChanging(Nullable<double> value);
        partial void OnOpenCircuitVoltageChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> VoltageCoefficient
        {
            get
            {
                return _VoltageCoefficient;
            }
            set
            {
                OnVoltageCoefficientChanging(value);
                ReportPropertyChanging("VoltageCoefficient");
                _VoltageCoefficient = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VoltageCoefficient");
                OnVoltageCoefficientChanged();
            }
        }
        private Nullable<double> _VoltageCoefficient;
        partial void OnVoltageCoefficientChanging(Nullable<double> value);
        partial void OnVoltageCoefficientChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> CurrentCoefficient
        {
            get
            {
                return _CurrentCoefficient;
            }
            set
            {
                OnCurrentCoefficientChanging(value);
                ReportPropertyChanging("CurrentCoefficient");
                _CurrentCoefficient = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurrentCoefficient");
                OnCurrentCoefficientChanged();
            }
        }
        private Nullable<double> _CurrentCoefficient;
        partial void OnCurrentCoefficientChanging(Nullable<double> value);
        partial void OnCurrentCoefficientChanged();
    
        /// <summary>
        /// Forms, together with MPP_Current, the numerator of ModuleEfficiency_. A null here makes
        /// that property null whenever Width and Height are both positive, because lifted
        /// arithmetic on double? yields null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MPP_Voltage
        {
            get
            {
                return _MPP_Voltage;
            }
            set
            {
                OnMPP_VoltageChanging(value);
                ReportPropertyChanging("MPP_Voltage");
                _MPP_Voltage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MPP_Voltage");
                OnMPP_VoltageChanged();
            }
        }
        private Nullable<double> _MPP_Voltage;
        partial void OnMPP_VoltageChanging(Nullable<double> value);
        partial void OnMPP_VoltageChanged();
    
        /// <summary>
        /// Second factor of ModuleEfficiency_'s numerator. Its setter, like MPP_Voltage's, raises
        /// no change report for ModuleEfficiency_, so anything watching that property must re-read
        /// it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MPP_Current
        {
            get
            {
                return _MPP_Current;
            }
            set
            {
                OnMPP_CurrentChanging(value);
                ReportPropertyChanging("MPP_Current");
                _MPP_Current = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MPP_Current");
                OnMPP_CurrentChanged();
            }
        }
        private Nullable<double> _MPP_Current;
        partial void OnMPP_CurrentChanging(Nullable<double> value);
        partial void OnMPP_CurrentChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> MaxSysVoltage
        {
            get
            {
                return _MaxSysVoltage;
            }
            set
            {
                OnMaxSysVoltageChanging(value);
                ReportPropertyChanging("MaxSysVoltage");
                _MaxSysVoltage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxSysVoltage");
                OnMaxSysVoltageChanged();
            }
        }
        private Nullable<double> _MaxSysVoltage;
        partial void OnMaxSysVoltageChanging(Nullable<double> value);
        partial void OnMaxSysVoltageChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> AlphaAbsorption
        {
            get
            {
                return _AlphaAbsorption;
            }
            set
            {
                OnAlphaAbsorptionChanging(value);
                ReportPropertyChanging("AlphaAbsorption");
                _AlphaAbsorption = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AlphaAbsorption");
                OnAlphaAbsorptionChanged();
            }
        }
        private Nullable<double> _AlphaAbsorption;
        partial void OnAlphaAbsorptionChanging(Nullable<double> value);
        partial void OnAlphaAbsorptionChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> EpsilonEmisson
        {
            get
            {
                return _EpsilonEmisson;
            }
            set
            {
                OnEpsilonEmissonChanging(value);
                ReportPropertyChanging("EpsilonEmisson");
                _EpsilonEmisson = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EpsilonEmisson");
                OnEpsilonEmissonChanged();
            }
        }
        private Nullable<double> _EpsilonEmisson;
        partial void OnEpsilonEmissonChanging(Nullable<double> value);
        partial void OnEpsilonEmissonChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Weight
        {
            get
            {
                return _Weight;
            }
            set
            {
                OnWeightChanging(value);
                ReportPropertyChanging("Weight");
                _Weight = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Weight");
                OnWeightChanged();
            }
        }
        private Nullable<double> _Weight;
        partial void OnWeightChanging(Nullable<double> value);
        partial void OnWeightChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> ModCap
        {
            get
            {
                return _ModCap;
            }
            set
            {
                OnModCapChanging(value);
                ReportPropertyChanging("ModCap");
                _ModCap = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModCap");
                OnModCapChanged();
            }
        }
        private Nullable<double> _ModCap;
        partial void OnModCapChanging(Nullable<double> value);
        partial void OnModCapChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> IAM
        {
            get
            {
                return _IAM;
            }
            set
            {
                OnIAMChanging(value);
                ReportPropertyChanging("IAM");
                _IAM = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IAM");
                OnIAMChanged();
            }
        }
        private Nullable<double> _IAM;
        partial void OnIAMChanging(Nullable<double> value);
        partial void OnIAMChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> OutputpowerCoefficient
        {
            get
            {
                return _OutputpowerCoefficient;
            }
            set
            {
                OnOutputpowerCoefficientChanging(value);
                ReportPropertyChanging("OutputpowerCoefficient");
                _OutputpowerCoefficient = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OutputpowerCoefficient");
                OnOutputpowerCoefficientChanged();
            }
        }
        private Nullable<double> _OutputpowerCoefficient;
        partial void OnOutputpowerCoefficientChanging(Nullable<double> value);
        partial void OnOutputpowerCoefficientChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Uoc2
        {
            get
            {
                return _Uoc2;
            }
            set
            {
                OnUoc2Changing(value);
                ReportPropertyChanging("Uoc2");
                _Uoc2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Uoc2");
                OnUoc2Changed();
            }
        }
        private Nullable<double> _Uoc2;
        partial void OnUoc2Changing(Nullable<double> value);
        partial void OnUoc2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Isc2
        {
            get
            {
                return _Isc2;
            }
            set
            {
                OnIsc2Changing(value);
                ReportPropertyChanging("Isc2");
                _Isc2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Isc2");
                OnIsc2Changed();
            }
        }
        private Nullable<double> _Isc2;
        partial void OnIsc2Changing(Nullable<double> value);
        partial void OnIsc2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Umpp2
        {
            get
            {
                return _Umpp2;
            }
            set
            {
                OnUmpp2Changing(value);
                ReportPropertyChanging("Umpp2");
                _Umpp2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Umpp2");
                OnUmpp2Changed();
            }
        }
        private Nullable<double> _Umpp2;
        partial void OnUmpp2Changing(Nullable<double> value);
        partial void OnUmpp2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> Impp2
        {
            get
            {
                return _Impp2;
            }
            set
            {
                OnImpp2Changing(value);
                ReportPropertyChanging("Impp2");
                _Impp2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Impp2");
                OnImpp2Changed();
            }
        }
        private Nullable<double> _Impp2;
        partial void OnImpp2Changing(Nullable<double> value);
        partial void OnImpp2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> G2
        {
            get
            {
                return _G2;
            }
            set
            {
                OnG2Changing(value);
                ReportPropertyChanging("G2");
                _G2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("G2");
                OnG2Changed();
            }
        }
        private Nullable<double> _G2;
        partial void OnG2Changing(Nullable<double> value);
        partial void OnG2Changed();
    
        /// <summary>
        /// A tri-state flag: null, true and false are stored separately. Code that tests it has to
        /// decide how null counts. For example, StandardPartLoadOperation == true treats null as
        /// false, and != false treats null as true.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> StandardPartLoadOperation
        {
            get
            {
                return _StandardPartLoadOperation;
            }
            set
            {
                OnStandardPartLoadOperationChanging(value);
                ReportPropertyChanging("StandardPartLoadOperation");
                _StandardPartLoadOperation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StandardPartLoadOperation");
                OnStandardPartLoadOperationChanged();
            }
        }
        private Nullable<bool> _StandardPartLoadOperation;
        partial void OnStandardPartLoadOperationChanging(Nullable<bool> value);
        partial void OnStandardPartLoadOperationChanged();
    
        /// <summary>
        /// NegTolerance and PosTolerance are stored independently. Nothing here checks their sign
        /// or compares one with the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> NegTolerance
        {
            get
            {
                return _NegTolerance;
            }
            set
            {
                OnNegToleranceChanging(value);
                ReportPropertyChanging("NegTolerance");
                _NegTolerance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NegTolerance");
                OnNegToleranceChanged();
            }
        }
        private Nullable<double> _NegTolerance;
        partial void OnNegToleranceChanging(Nullable<double> value);
        partial void OnNegToleranceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> PosTolerance
        {
            get
            {
                return _PosTolerance;
            }
            set
            {
                OnPosToleranceChanging(value);
                ReportPropertyChanging("PosTolerance");
                _PosTolerance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PosTolerance");
                OnPosToleranceChanged();
            }
        }
        private Nullable<double> _PosTolerance;
        partial void OnPosToleranceChanging(Nullable<double> value);
        partial void OnPosToleranceChanged();
    
        /// <summary>
        /// Uses the same tri-state storage as StandardPartLoadOperation, so null stays distinct
        /// from false when it is saved and serialized.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> OnlyTransformerInverter
        {
            get
            {
                return _OnlyTransformerInverter;
            }
            set
            {
                OnOnlyTransformerInverterChanging(value);
                ReportPropertyChanging("OnlyTransformerInverter");
                _OnlyTransformerInverter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OnlyTransformerInverter");
                OnOnlyTransformerInverterChanged();
            }
        }
        private Nullable<bool> _OnlyTransformerInverter;
        partial void OnOnlyTransformerInverterChanging(Nullable<bool> value);
        partial void OnOnlyTransformerInverterChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> IncreaseU0
        {
            get
            {
                return _IncreaseU0;
            }
            set
            {
                OnIncreaseU0Changing(value);
                ReportPropertyChanging("IncreaseU0");
                _IncreaseU0 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IncreaseU0");
                OnIncreaseU0Changed();
            }
        }
        private Nullable<double> _IncreaseU0;
        partial void OnIncreaseU0Changing(Nullable<double> value);
        partial void OnIncreaseU0Changed();
    
        /// <summary>
        /// Stored as int? with no range check in the setter. Zero and negative counts are kept
        /// unless an OnCellCountChanging implementation rejects them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> CellCount
        {
            get
            {
                return _CellCount;
            }
            set
            {
                OnCellCountChanging(value);
                ReportPropertyChanging("CellCount");
                _CellCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CellCount");
                OnCellCountChanged();
            }
        }
        private Nullable<int> _CellCount;
        partial void OnCellCountChanging(Nullable<int> value);
        partial void OnCellCountChanged();
    
        /// <summary>
        /// No relation to CellCount is enforced, so a diode count larger than the cell count is
        /// stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DiodeCount
        {
            get
            {
                return _DiodeCount;
            }
            set
            {
                OnDiodeCountChanging(value);
                ReportPropertyChanging("DiodeCount");
                _DiodeCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DiodeCount");
                OnDiodeCountChanged();
            }
        }
        private Nullable<int> _DiodeCount;
        partial void OnDiodeCountChanging(Nullable<int> value);
        partial void OnDiodeCountChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> StandardCellConnection
        {
            get
            {
                return _StandardCellConnection;
            }
            set
            {
                OnStandardCellConnectionChanging(value);
                ReportPropertyChanging("StandardCellConnection");
                _StandardCellConnection = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StandardCellConnection");
                OnStandardCellConnectionChanged();
            }
        }
        private Nullable<bool> _StandardCellConnection;
        partial void OnStandardCellConnectionChanging(Nullable<bool> value);
        partial void OnStandardCellConnectionChanged();
    
        /// <summary>
        /// Framed is independent of WidthOfFrame: Framed false with a frame width set, or true with
        /// none, is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> Framed
        {
            get
            {
                return _Framed;
            }
            set
            {
                OnFramedChanging(value);
                ReportPropertyChanging("Framed");
                _Framed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Framed");
                OnFramedChanged();
            }
        }
        private Nullable<bool> _Framed;
        partial void OnFramedChanging(Nullable<bool> value);
        partial void OnFramedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> HorizontalMounting
        {
            get
            {
                return _HorizontalMounting;
            }
            set
            {
                OnHorizontalMountingChanging(value);
                ReportPropertyChanging("HorizontalMounting");
                _HorizontalMounting = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HorizontalMounting");
                OnHorizontalMountingChanged();
            }
        }
        private Nullable<bool> _HorizontalMounting;
        partial void OnHorizontalMountingChanging(Nullable<bool> value);
        partial void OnHorizontalMountingChanged();
    
        /// <summary>
        /// Follows the same nullable-double pattern as the other scalars. The value passes through
        /// SetValidValue unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<double> RedEff200
        {
            get
            {
                return _RedEff200;
            }
            set
            {
                OnRedEff200Changing(value);
                ReportPropertyChanging("RedEff200");
                _RedEff200 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RedEff200");
                OnRedEff200Changed();
            }
        }
        private Nullable<double> _RedEff200;
        partial void OnRedEff200Changing(Nullable<double> value);
        partial void OnRedEff200Changed();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related cell type out of XML and SOAP serialization,
        /// while DataMember keeps it in the data contract. Because the class is marked
        /// IsReference=true, a module is written once and referred to by id wherever it recurs in
        /// the serialized graph.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("QuareTix.DB.PV3", "FK_PVModules_CellType", "PV_CellTypes")]
        public PV_CellType PV_CellType
        {
            get
            {
                // Reads Value from the EntityReference the RelationshipManager keeps for this
                // relationship end. It is null when no cell type is attached to this object, and
                // PV_CellTypeID below relies on that null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PV_CellType>("QuareTix.DB.PV3.FK_PVModules_CellType", "PV_CellTypes").Value;
            }
            // Assigning Value changes the relationship itself, and assigning null removes the
            // link. The backing field of PV_CellTypeID is not touched.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PV_CellType>("QuareTix.DB.PV3.FK_PVModules_CellType", "PV_CellTypes").Value = value;
            }
        }
        /// <summary>
        /// Hidden from designers by Browsable(false). It exposes the EntityReference itself, so
        /// callers can use its members, such as Load or EntityKey, rather than only the related
        /// object.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PV_CellType> PV_CellTypeReference
        {
            get
            {
                // The relationship and role names must be identical to the ones used by
                // PV_CellType so that both members address the same relationship end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PV_CellType>("QuareTix.DB.PV3.FK_PVModules_CellType", "PV_CellTypes");
            }
            set
            {
                // A null assignment is ignored and the current reference stays in place. A
                // non-null reference is handed to InitializeRelatedReference, which lets a
                // serializer install the reference it rebuilt.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PV_CellType>("QuareTix.DB.PV3.FK_PVModules_CellType", "PV_CellTypes", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// Derived rather than mapped: it has no EdmScalarProperty or DataMember attribute, so it
        /// is neither a stored column nor part of the data contract. Reading it recomputes the
        /// value each time from MPP_Voltage, MPP_Current, Width and Height.
        /// </summary>
        public Nullable<double> ModuleEfficiency_
        {
            get
            {
                // The fallback of 1 applies when Width or Height is not positive; null counts as
                // not positive here.
                if (!(Width > 0) || !(Height > 0))
                    return 1;
                // Example: MPP_Voltage 30 and MPP_Current 8 give 240. Width 1000 and Height 1600
                // give 1,600,000. 240 / 1,600,000 = 0.00015, and multiplying by 100 and then 1000
                // gives 15. If either MPP value is null, the result is null rather than the
                // fallback of 1.
                return (double?)((MPP_Voltage * MPP_Current) / (Width * Height) * 100 * 1000);
            }
            set
            {
                // Assigns through the stored ModuleEfficiency property, so the object context is
                // told of the change and the ModuleEfficiency partial hooks run.
                ModuleEfficiency = value;
            }
        }

        /// <summary>
        /// Holds a cell-type ID for use when no PV_CellType object is attached. It is not mapped
        /// and not a data member, so it is not saved or serialized through the data contract.
        /// </summary>
        private Guid _PV_CellTypeID;

        /// <summary>
        /// No EdmScalarProperty or DataMember attribute, so this ID is visible only in memory; the
        /// stored link is the relationship behind PV_CellType.
        /// </summary>
        public Guid PV_CellTypeID
        {
            // An attached cell type wins. Once PV_CellType is non-null, the getter returns its ID
            // and the value kept in _PV_CellTypeID is ignored, even if the two differ.
            get { return PV_CellType == null ? _PV_CellTypeID : PV_CellType.ID; }
            // Writes only the local field. It neither changes nor creates the relationship, and
            // raises no change report, so the context does not see this assignment.
            set { _PV_CellTypeID = value; }
        }
    }
}
