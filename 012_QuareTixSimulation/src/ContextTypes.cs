/*
 * Defines the kinds of value that ports and connections carry, each as a ContextType subclass with
 * a single instance. Every class follows one pattern: a private constructor fills the inherited
 * name, unit, minValue, maxValue and initialValue fields with fixed text, a static readonly field
 * holds the one object, and Instance hands it out. Ports and Connection<T> take such an object
 * when they are built, and Connection<T>.Initialise passes it to ValueConverter.Initial<T> when no
 * initial value was set from a string. Because each kind has exactly one object, all ports of a
 * kind share the same context reference.
 */
namespace QuareTix.Simulation
{
    /// <summary>
    /// Context: Angles (sun position, tilt, azimuth) in radians.
    /// </summary>
    public class AngleContext : ContextType
    {
        /// <summary>
        /// Built by the static field initializer before Instance is first read. The runtime runs a
        /// type's initialization once, so every caller on any thread gets this same object.
        /// </summary>
        private static readonly AngleContext _instance = new AngleContext();

        /// <summary>
        /// Private, so no code outside the class can create a second AngleContext; Instance is the
        /// only way to get one. The constructors of the other contexts below follow the same rule.
        /// </summary>
        private AngleContext()
        {
            name = "Angle";
            // Values in this context are radians, not degrees: a tilt of 30° is stored as π/6,
            // about 0.5236.
            unit = "rad";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        /// <summary>
        /// Returns the same object on every call, so two contexts of this kind are always equal by
        /// reference.
        /// </summary>
        public static AngleContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Capacity of a battery.
    /// </summary>
    public class Capacitance : ContextType
    {
        private static readonly Capacitance _instance = new Capacitance();

        private Capacitance()
        {
            name = "Capacitance";
            // Charge in ampere-hours: 1 Ah is 3600 As, so a 100 Ah battery holds 360,000 As.
            unit = "Ah";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static Capacitance Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Temperature coefficient of a current.
    /// </summary>
    public class CurrentByTemperature : ContextType
    {
        private static readonly CurrentByTemperature _instance = new CurrentByTemperature();

        private CurrentByTemperature()
        {
            name = "CurrentByTemperature";
            // Amperes per kelvin: a coefficient of 0.005 A/K changes a current by 0.125 A when the
            // temperature rises by 25 K.
            unit = "A/K";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static CurrentByTemperature Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Electric current.
    /// </summary>
    public class CurrentContext : ContextType
    {
        private static readonly CurrentContext _instance = new CurrentContext();

        private CurrentContext()
        {
            name = "Current";
            // Amperes, the counterpart of VoltageContext and Resistance: by Ohm's law, 8 A through
            // 0.5 Ohm drops 4 V.
            unit = "A";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static CurrentContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Energy of a step.
    /// </summary>
    public class EnergyContext : ContextType
    {
        private static readonly EnergyContext _instance = new EnergyContext();

        private EnergyContext()
        {
            // Watt-seconds, i.e. joules. For example, 1 kWh is 3,600,000 Ws, and a constant 500 W
            // over a 900 s step gives 450,000 Ws.
            name = "Energy";
            unit = "Ws";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static EnergyContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: A factor between 0 and 1 (losses, shares, albedo).
    /// </summary>
    public class Faktor0bis1 : ContextType
    {
        private static readonly Faktor0bis1 _instance = new Faktor0bis1();

        private Faktor0bis1()
        {
            name = "Faktor0bis1";
            // The unit text "-" is used here by the factor, id, notice, indicator, count, SOC,
            // unspecific and yes/no kinds alike, so the unit alone cannot tell them apart; the
            // name field does.
            unit = "-";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static Faktor0bis1 Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Temperature coefficient of a factor.
    /// </summary>
    public class FaktorByTemperature : ContextType
    {
        private static readonly FaktorByTemperature _instance = new FaktorByTemperature();

        private FaktorByTemperature()
        {
            name = "FaktorByTemperature";
            // Per kelvin: multiplying by a temperature difference leaves a plain number, e.g.
            // -0.004 1/K × 25 K = -0.1.
            unit = "1/K";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static FaktorByTemperature Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Id of a product or an object.
    /// </summary>
    public class GuidContext : ContextType
    {
        private static readonly GuidContext _instance = new GuidContext();

        private GuidContext()
        {
            // Guid, IndikatorString, Notice and Unspecific are the kinds in this file whose
            // initial value is empty text rather than "0" or "283.15".
            name = "Guid";
            unit = "-";
            minValue = "";
            maxValue = "";
            initialValue = "";
        }

        public static GuidContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: A number that selects a model or a mode.
    /// </summary>
    public class IndikatorNumber : ContextType
    {
        private static readonly IndikatorNumber _instance = new IndikatorNumber();

        private IndikatorNumber()
        {
            name = "IndikatorNumber";
            unit = "-";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static IndikatorNumber Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: A text that selects a model or a mode.
    /// </summary>
    public class IndikatorString : ContextType
    {
        private static readonly IndikatorString _instance = new IndikatorString();

        private IndikatorString()
        {
            name = "IndikatorString";
            unit = "-";
            minValue = "";
            maxValue = "";
            initialValue = "";
        }

        public static IndikatorString Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Length.
    /// </summary>
    public class Length : ContextType
    {
        private static readonly Length _instance = new Length();

        private Length()
        {
            name = "Length";
            // Metres; lengths in other units must be converted before they are written, e.g. 120
            // cm becomes 1.2.
            unit = "m";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static Length Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Notices of a component.
    /// </summary>
    public class NoticeContext : ContextType
    {
        private static readonly NoticeContext _instance = new NoticeContext();

        private NoticeContext()
        {
            name = "Notice";
            unit = "-";
            minValue = "";
            maxValue = "";
            initialValue = "";
        }

        public static NoticeContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: A number of items (modules, cells, phases).
    /// </summary>
    public class NumberOff : ContextType
    {
        private static readonly NumberOff _instance = new NumberOff();

        private NumberOff()
        {
            name = "NumberOff";
            unit = "-";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static NumberOff Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Power.
    /// </summary>
    public class PowerContext : ContextType
    {
        private static readonly PowerContext _instance = new PowerContext();

        private PowerContext()
        {
            name = "Power";
            // Watts. kW_PowerContext carries the same quantity in kilowatts, so 2,500 here is 2.5
            // there.
            unit = "W";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static PowerContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Irradiance.
    /// </summary>
    public class RadiationContext : ContextType
    {
        private static readonly RadiationContext _instance = new RadiationContext();

        private RadiationContext()
        {
            name = "Radiation";
            // Irradiance is a rate per area; over a step it becomes RadiationEnergy. For example,
            // 800 W/m² held for a 3600 s step gives 2,880,000 Ws/m².
            unit = "W/m²";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static RadiationContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Irradiation of a step.
    /// </summary>
    public class RadiationEnergyContext : ContextType
    {
        private static readonly RadiationEnergyContext _instance = new RadiationEnergyContext();

        private RadiationEnergyContext()
        {
            name = "RadiationEnergy";
            // Irradiance times step length in seconds; dividing by the step length gives the
            // Radiation value back, e.g. 2,880,000 / 3600 = 800.
            unit = "Ws/m²";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static RadiationEnergyContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Electric resistance.
    /// </summary>
    public class Resistance : ContextType
    {
        private static readonly Resistance _instance = new Resistance();

        private Resistance()
        {
            name = "Resistance";
            // Ohm: a 0.5 Ohm resistance carrying 8 A (CurrentContext) drops 4 V (VoltageContext).
            unit = "Ohm";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static Resistance Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: State of charge between 0 and 1.
    /// </summary>
    public class SOCContext : ContextType
    {
        private static readonly SOCContext _instance = new SOCContext();

        private SOCContext()
        {
            // A dimensionless share of capacity: a 100 Ah battery (Capacitance) holding 75 Ah is
            // at 0.75.
            name = "SOC";
            unit = "-";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static SOCContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Temperature in kelvin; values start at 10 °C.
    /// </summary>
    public class TemperatureContext : ContextType
    {
        private static readonly TemperatureContext _instance = new TemperatureContext();

        private TemperatureContext()
        {
            name = "Temperature";
            // Kelvin, not Celsius: a reading of 25 °C is stored as 298.15 K, and a difference of 1
            // °C is 1 K.
            unit = "K";
            minValue = "";
            maxValue = "";
            initialValue = "283.15";
        }

        public static TemperatureContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Points in simulation time, in seconds.
    /// </summary>
    public class TimeContext : ContextType
    {
        private static readonly TimeContext _instance = new TimeContext();

        private TimeContext()
        {
            name = "Time";
            // Seconds of simulation time: one hour is 3600 and one day 86,400, so hourly values
            // step by 3600.
            unit = "s";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static TimeContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Values without a physical kind.
    /// </summary>
    public class UnspecificContext : ContextType
    {
        private static readonly UnspecificContext _instance = new UnspecificContext();

        private UnspecificContext()
        {
            name = "Unspecific";
            unit = "-";
            minValue = "";
            maxValue = "";
            initialValue = "";
        }

        public static UnspecificContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Temperature coefficient of a voltage.
    /// </summary>
    public class VoltageByTemperature : ContextType
    {
        private static readonly VoltageByTemperature _instance = new VoltageByTemperature();

        private VoltageByTemperature()
        {
            name = "VoltageByTemperature";
            // Volts per kelvin: -0.12 V/K over a 20 K rise lowers a voltage by 2.4 V.
            unit = "V/K";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static VoltageByTemperature Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Voltage.
    /// </summary>
    public class VoltageContext : ContextType
    {
        private static readonly VoltageContext _instance = new VoltageContext();

        private VoltageContext()
        {
            name = "Voltage";
            // Volts. Multiplied by a CurrentContext value it gives watts for PowerContext, e.g. 40
            // V × 8 A = 320 W.
            unit = "V";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static VoltageContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Weight.
    /// </summary>
    public class Weight : ContextType
    {
        private static readonly Weight _instance = new Weight();

        private Weight()
        {
            name = "Weight";
            // Kilograms; a mass given in grams must be divided by 1000 first.
            unit = "kg";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static Weight Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Wind speed.
    /// </summary>
    public class WindspeedContext : ContextType
    {
        private static readonly WindspeedContext _instance = new WindspeedContext();

        private WindspeedContext()
        {
            name = "Windspeed";
            // Metres per second: 36 km/h is 10 m/s.
            unit = "m/s";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static WindspeedContext Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Yes (1) or no (0).
    /// </summary>
    public class YesNo : ContextType
    {
        private static readonly YesNo _instance = new YesNo();

        private YesNo()
        {
            name = "YesNo";
            unit = "-";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        public static YesNo Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Context: Power in kilowatts.
    /// </summary>
    public class kW_PowerContext : ContextType
    {
        private static readonly kW_PowerContext _instance = new kW_PowerContext();

        private kW_PowerContext()
        {
            // Kilowatts. This is a separate object from PowerContext, so a port in this context
            // and one in PowerContext hold different context references even though both carry
            // power.
            name = "kW_Power";
            unit = "kW";
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        /// <summary>
        /// Like every Instance property in this file, it only returns the field and creates
        /// nothing, so reading it repeatedly costs no allocation.
        /// </summary>
        public static kW_PowerContext Instance
        {
            get { return _instance; }
        }
    }
}
