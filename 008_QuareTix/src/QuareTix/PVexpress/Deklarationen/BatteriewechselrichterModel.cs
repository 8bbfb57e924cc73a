/*
 * Holds the settings of a battery inverter: a parameter object, two time windows given as start
 * and end time-of-day strings for stages 1 and 2, and SOC thresholds for stages 1 to 3. The time
 * strings are stored in ValueClass wrappers and read back as seconds since midnight through the T
 * properties, which all go through GetTime. The constructor fills every member, so a freshly built
 * model can be read without further setup.
 */
using System;
using QuareTix.ViewModels;

namespace QuareTix.PVexpress.Deklarationen
{
    public class BatteriewechselrichterModel
    {
        #region Properties

        private BatterieInvDb2Calc m_Parameter;

        private ValueClass<string> m_Time1_Stufe1;

        private ValueClass<string> m_Time2_Stufe1;

        private ValueClass<int> m_SOC_Stufe1;

        private ValueClass<string> m_Time1_Stufe2;

        private ValueClass<string> m_Time2_Stufe2;

        private ValueClass<int> m_SOC_Stufe2;

        private ValueClass<int> m_SOC_Stufe3;

        public BatterieInvDb2Calc Parameter
        {
            get => m_Parameter;
            set => m_Parameter = value;
        }

        public ValueClass<string> Time1Stufe1
        {
            get => m_Time1_Stufe1;
            set => m_Time1_Stufe1 = value;
        }

        public ValueClass<string> Time2Stufe1
        {
            get => m_Time2_Stufe1;
            set => m_Time2_Stufe1 = value;
        }

        public ValueClass<int> SOCStufe1
        {
            get => m_SOC_Stufe1;
            set => m_SOC_Stufe1 = value;
        }

        public ValueClass<string> Time1Stufe2
        {
            get => m_Time1_Stufe2;
            set => m_Time1_Stufe2 = value;
        }

        public ValueClass<string> Time2Stufe2
        {
            get => m_Time2_Stufe2;
            set => m_Time2_Stufe2 = value;
        }

        public ValueClass<int> SOCStufe2
        {
            get => m_SOC_Stufe2;
            set => m_SOC_Stufe2 = value;
        }

        public ValueClass<int> SOCStufe3
        {
            get => m_SOC_Stufe3;
            set => m_SOC_Stufe3 = value;
        }

        /// <summary>
        /// Parsed again on every read and not cached, so a changed Time1Stufe1 value shows up at
        /// once.
        /// </summary>
        public double T1Stufe1
        {
            get => GetTime(Time1Stufe1.Value);
        }

        public double T2Stufe1
        {
            get => GetTime(Time2Stufe1.Value);
        }

        public double T1Stufe2
        {
            get => GetTime(Time1Stufe2.Value);
        }

        public double T2Stufe2
        {
            get => GetTime(Time2Stufe2.Value);
        }

        #endregion

        #region Constructor

        public BatteriewechselrichterModel()
        {
            Parameter = new BatterieInvDb2Calc();
            // The "00:00" defaults come out as 0 seconds from the T properties.
            Time1Stufe1 = new ValueClass<string>("00:00", "");
            Time2Stufe1 = new ValueClass<string>("00:00", "");
            Time1Stufe2 = new ValueClass<string>("00:00", "");
            Time2Stufe2 = new ValueClass<string>("00:00", "");
            // The default SOC thresholds fall by stage: 20, then 15, then 10.
            SOCStufe1 = new ValueClass<int>(20, "");
            SOCStufe2 = new ValueClass<int>(15, "");

            SOCStufe3 = new ValueClass<int>(10, "");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Convert.ToDateTime parses with the current culture and throws FormatException for text
        /// it cannot read. Only the hour and minute are used, so seconds and any date part are
        /// dropped. For example, "06:30" gives 6*3600 + 30*60 = 23400.
        /// </summary>
        private double GetTime(string getDateTime)
        {
            DateTime dateTime = Convert.ToDateTime(getDateTime);
            int num = dateTime.Hour * 3600 + dateTime.Minute * 60;
            // The int is widened to double. The largest possible result is 23*3600 + 59*60 =
            // 86340.
            return num;
        }

        #endregion
    }
}
