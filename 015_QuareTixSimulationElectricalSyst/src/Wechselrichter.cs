/*
 * Models an inverter: each time step it first publishes a fixed DC voltage, then, once DC current,
 * grid voltage, STC power and kt have arrived, it turns DC power into an AC current. That current
 * is limited by a power cap, corrected for an uneven split between two trackers, and reduced by a
 * loss current from Teilstromregler. It then publishes the AC current and three energy sums, all
 * scaled by AnzahlWR. Initialise must run before the first step, because it builds the efficiency
 * spline and the starting power cap that SimulateTimeStep reads.
 */
using System;
using System.Linq;

using QuareTix.Simulation;
using QuareTix.Simulation.MathHelpers;

namespace QuareTix.SimulationElectricalSystems {
public class Wechselrichter : QuareTix.Simulation.Component {

  public Parameter<int> AnzahlWR;
  public Parameter<Double> P_DC_Nenn;
  public Parameter<Double> P_DC_Start;
  public Parameter<Double> P_StandBy;
  public Parameter<Double> P_Nacht;
  public Parameter<Double> Rwr;
  public Parameter<Double> AnzahlPhasen;
  public Parameter<Double> S_AC_max;
  public Parameter<Double> CosPhi;
  public Parameter<Double> AbregelungsFaktor;
  public ParameterArray<Double> WK_Kenn;

  private Spline _spline;
  /// <summary>
  /// Seven relative-power support points for the efficiency spline, filled in Initialise.
  /// </summary>
  private Double[] _x;
  private Double _Iwr;
  private Double _Iwr_Max;
  private Double _Iac;
  private Double _Udc;
  private Double _eta_wr;
  /// <summary>
  /// Power cap in W, set in Initialise and lowered in SimulateTimeStep.
  /// </summary>
  private Double _pGrid;
  private Double _currentA;
  private Double _voltageB;

  public Port<Double> InIa; // ### Gleichstrom am WR
  public Port<Double> OutUa; // ### Gleichspannung am WR
  public Port<Double> InUb; // ### Netzspannung am WR
  public Port<Double> OutIb; // ### Wechselstrom am WR
  
  public Port<Double> kt; // ### Leistungsaufteilung bei nÃ¤herungsweise symmetrischer Ertragsverteilung
  public Port<Double> InSTCPower;

  public SumPort Ea;
  public SumPort Eb;
  public SumPort Ever; // ### vernichtete Energie für Übersicht und Energiebilanz

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Wechselrichter(String name, SimulationInfo info) : base(name, info)
  {
    InIa = new Port<Double>(this, "InIa_Wechselrichter", info, CurrentContext.Instance, PortClassification.Input);
    InUb= new Port<Double>(this, "InUb_Wechselrichter", info, VoltageContext.Instance, PortClassification.Input);
    kt = new Port<Double>(this, "kt", info, Faktor0bis1.Instance, PortClassification.Input);
    InSTCPower = new Port<Double>(this, "InSTCPower", info, PowerContext.Instance, PortClassification.Input);
    
    OutUa = new Port<Double>(this, "OutUa_Wechselrichter", info, VoltageContext.Instance, PortClassification.Output);
    OutIb = new Port<Double>(this, "OutIb_Wechselrichter", info, CurrentContext.Instance, PortClassification.Output);
    
    Ea = new SumPort(this, "Ea_Wechselrichter", info, EnergyContext.Instance, PortClassification.Output);
    Eb = new SumPort(this, "Eb_Wechselrichter", info, EnergyContext.Instance, PortClassification.Output);
    Ever = new SumPort(this, "Ever_Wechselrichter", info, EnergyContext.Instance, PortClassification.Output);

    AnzahlWR = new Parameter<Int32>(this, "AnzahlWR_Param", NumberOff.Instance);
    Rwr = new Parameter<Double>(this, "Rwr_Param", Resistance.Instance);
    AnzahlPhasen = new Parameter<Double>(this, "AnzahlPhasen_Param", NumberOff.Instance);
    WK_Kenn = new ParameterArray<Double>(this, "WK_Kenn_Param", Faktor0bis1.Instance);
    P_DC_Nenn = new Parameter<Double>(this, "P_DC_Nenn_Param", kW_PowerContext.Instance);
    P_DC_Start = new Parameter<Double>(this, "P_DC_Start_Param", kW_PowerContext.Instance);
    P_StandBy = new Parameter<Double>(this, "P_DC_StandBy_Param", kW_PowerContext.Instance);
    P_Nacht = new Parameter<Double>(this, "P_DC_Nacht_Param", kW_PowerContext.Instance);
    S_AC_max = new Parameter<Double>(this, "S_AC_max_Param", kW_PowerContext.Instance);
    CosPhi = new Parameter<Double>(this, "CosPhi_Param", Faktor0bis1.Instance);
    AbregelungsFaktor = new Parameter<Double>(this, "AbregelungsFaktor", Faktor0bis1.Instance);
  }  

  // ### Die Funktion greift auf die simulierte Tageszeit zu.
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private Double BerechneMindestLeistung(Double Urms, Double Irms, Double Wichtungsfaktor, Double Wirkungsgrad, Double Leistungsnachtbetrieb = 180, Double Leistungsstandbybetrieb = 200, Double Begrenzungswert = 13000.0) {
    // ### Simulationszeit: Der Uhrzeit wird dabei am Anfang die Simulationszeit von Evolsim zugrunde gelegt
    Double zeitpunkt = this.info.SimulationTime + this.info.StepSize;
    
    // Hour of day at the end of the current step, since zeitpunkt adds one step size to the
    // simulation time.
    Double pnacht = info.HourOfDay(zeitpunkt); // ### Tageszeit in Stunden
    
    Double abendstunde2 = pnacht; // ### Uhrzeit für den Tag anbinden   
        
    Double leistung_aktuell;
    // ### Upv
    if (Math.Abs(Irms)==0) 
    {  
        // Zero current means no feed-in: from 20:00 through 05:00 the night draw is used,
        // otherwise standby; both are in kW and are turned into negative W, e.g. P_Nacht 0.18
        // gives -180 W.
        if (abendstunde2 >= 20 || abendstunde2 <= 5)
        {
            leistung_aktuell = -Leistungsnachtbetrieb*1000;
        }
        else 
        {
            leistung_aktuell = -Leistungsstandbybetrieb*1000; 
        }        
    }
    else  
    {
        // E.g. 220 V * 10 A * 0.95 gives 2090 W.
        leistung_aktuell = Urms*Irms*Wirkungsgrad;  
    }
    // Only positive power is capped; negative night or standby values pass through unchanged.
    if (leistung_aktuell > Begrenzungswert) // ### Eine einfache Annahme, wie die Leistung begrenzt wird.
    {
       leistung_aktuell = Begrenzungswert;
    }
    
    // Dividing turns power into a current; at the call site the divisor is the grid voltage, so
    // 2090 W at 230 V gives about 9.09 A.
    return (leistung_aktuell)/Wichtungsfaktor;        
  }    
    
    
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private Double BerechneWirkungsgrad(Double Ia1, Double Ub, Double Pdcw)
  {
    // ### Die Leistung wird auf die Nennleistung bezogen.
    Double Pac_eff = (Ia1 * Ub) / ((Pdcw)*1000);
    
    // Pac_eff is the DC power in W relative to nominal power in kW, e.g. 2200 W over 5 kW gives
    // 0.44; below the start threshold _x[0] efficiency is 0.
    if (Pac_eff < _x[0])
    {
      // ### Wirkungsgrad ist Null
      return 0;
    }
    else if (Pac_eff > 1)
    {      
      // Above nominal load the curve value at relative power 1 is scaled down by the overload
      // ratio, e.g. 0.96 at 1.2 gives 0.8.
      return WK_Kenn[6] / Pac_eff;
    }
    else
    {
      // Between the threshold and 1 the spline interpolates the WK_Kenn values at the _x points.
      return _spline.GetY(Pac_eff);
    }
  }
  
    
    
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private Double Teilstromregler(Double Ub, Double Iac, Double nAnzahlphasen)
  {
    Double Rb;
    if (nAnzahlphasen == 1)
    {
      Rb = this.Rwr.Value*2; // ### R für Parallelschaltung von R1 und R2. Bei nAnzahlphasen == 1 liegt R1 und R2 in Reihe.
    }
    else 
    {
      Rb = this.Rwr.Value*3; // ### R für Stern- und Dreieckschaltung 
    }
    Double Iwr;
    // With no AC current or no resistance, no loss current is drawn, and no division by zero
    // occurs.
    if (Iac != 0.0 && Rb != 0.0)
    {
      // Ub/Pac_max works out to Iac²·Rb/Ub, the current carrying the ohmic loss Iac²·Rb at voltage
      // Ub, e.g. 10 A, 0.3 Ω and 230 V give about 0.13 A.
      Double Pac_max = (Ub * Ub) / (Iac*Iac) * (1 / (Rb));      
      Iwr = Ub / (Pac_max); // ### anzupassender Strom       
    }
    else
    {
      Iwr = 0.0;
    }
    // The loss current is capped at the size of Iac, so it can consume at most the whole AC
    // current.
    if(Iwr > Math.Abs(Iac))
    {
     Iwr = Math.Abs(Iac);
    }
    return Iwr;     
  }  
  
  //Hilfsfunktionen 
    
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]  
  // ### Leistungsaufteilung am WR bei nicht-symmetrischen Flächen   
  public Double GetLeistungsaufteilung(Double kt) // ### Ermittelt die Leistungsaufteilung am WR
  {
   Double ktk=new Double();
   ktk = 1;
   // Only for kt strictly between 0.5 and 0.9 is the factor reduced, e.g. kt 0.7 gives 1-0.51/2.5
   // = 0.796; the factor then stays at least 0.7, so later division by it is safe from zero.
   if ((kt < 0.9) && (kt > 0.5)) {
   ktk = 1 - (((1 - kt*kt)/2.50));
   }
   return ktk;
  }
  
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Double GetP1FromLeistungsaufteilung(Double ktw, Double pWR) // ### Ermittelt die Leistung (1. MPT)
  {
   // Dividing by a factor of at most 1 raises the first share, e.g. 1000/0.796 ≈ 1256.3.
   return pWR/ktw;
  }
  
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public Double GetP2FromP1(Double P1w,Double pWR) // ### Ermittelt die Leistung (2. MPT)
  {
   // The second share is what remains so that both average to pWR, e.g. 2000-1256.3 = 743.7.
   return (2.00*pWR)-P1w;
  }
    
    
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected override SimulationStatus SimulateTimeStep(ref Nullable<Double> requestedStepSize, ref Nullable<Double> requestedNextStepSize)
  {
    SimulationStatus Returnvalue = SimulationStatus.Done;    
    // loop runs two passes: pass 0 publishes the DC voltage, pass 1 waits for all inputs, computes
    // the outputs and resets loop to 0.
    switch (this.loop)
    {
    // ### Initialisierung der Ausgangsspannung mit 220V um Spannungsabfall am Transformator/ Kabel zur EN mit einzurechnen. Anschließend Bereitstellung Ausgansspannung
      case 0:
        _Udc = 220;
        this.OutUa.NewValue = _Udc;
       
        this.loop = this.loop + 1;
        Returnvalue = SimulationStatus.GoTo1;       
        break;

      case 1:
        // ### Eingangswerte Port
        if (this.InIa.NewValueAvailable && this.InUb.NewValueAvailable && InSTCPower.NewValueAvailable && kt.NewValueAvailable) {
     
     // Min keeps the earlier value, so the cap can only fall from step to step, never rise.
     _pGrid = Math.Min(_pGrid, InSTCPower.NewValue * this.AbregelungsFaktor.Value);     

      _currentA= InIa.NewValue;
      _voltageB = InUb.NewValue;

      // Input energy uses the fixed 220 V from pass 0, not a measured DC voltage.
      this.Ea.NewValue = _Udc * _currentA * this.info.StepSize * this.AnzahlWR.Value; 
      _Iwr = _currentA;  
      // Only the product of the first two arguments is used, so their order does not change the
      // efficiency.
      _eta_wr = BerechneWirkungsgrad(_Udc, _Iwr, this.P_DC_Nenn.Value);
      // ### Ermittlung des Arbeitspunktes
      _Iac = BerechneMindestLeistung(_Udc, _Iwr, _voltageB, _eta_wr, this.P_Nacht.Value, this.P_StandBy.Value, _pGrid);
      
      // ### Berechnung Strom beim WR unter Einbeziehung der Leistungsaufteilung (mit TuS)
      
      // ### Arbeitsoint berechnen bei asymmetrischer Ertragsverteilung
      Double pIac = _voltageB*_Iac;
      // Each tracker share is capped at _pGrid and the two are averaged; with neither share above
      // the cap the result equals pIac, e.g. 1256.3 and 743.7 with a 1000 W cap give 871.9 W.
      Double fWRLeistungTemp = GetLeistungsaufteilung(kt.NewValue);
      Double fWRPMPP1 = GetP1FromLeistungsaufteilung(fWRLeistungTemp, pIac);
      Double fWRPmpp2 = GetP2FromP1(fWRPMPP1,pIac);
      Double pWRi = (Math.Min(fWRPMPP1, _pGrid)+Math.Min(fWRPmpp2, _pGrid))/2;

      // Converts the split-corrected power back to a current at grid voltage.
      _Iac = pWRi/_voltageB;

        _Iwr_Max = Teilstromregler(_voltageB, _Iac, this.AnzahlPhasen.Value);
        this.OutIb.NewValue = (_Iac - _Iwr_Max) * this.AnzahlWR.Value; 
        // ### Berechnung der vernichteten Leistung zum nachspeisen zu anderen Elementen
        this.Ever.NewValue = _Iwr_Max * _voltageB * this.info.StepSize * this.AnzahlWR.Value; 
    // Eb uses the current before the loss is subtracted, so Eb minus Ever equals the energy of the
    // published OutIb current at grid voltage over the step.
    this.Eb.NewValue = _voltageB * _Iac * this.info.StepSize * this.AnzahlWR.Value;
    
    this.loop= 0;
    Returnvalue = SimulationStatus.GoTo2;
       }
       // If any input is still missing, nothing is computed, loop stays at 1 and Done is returned.
       break;
    }
    return Returnvalue;
  }
  
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  protected override void Initialise()
  { 
    base.Initialise();
    this._x = new Double[7];
    // With nominal power zero or below, the threshold falls back to 0, avoiding division by zero.
    if (P_DC_Nenn.Value>0)
      {
      this._x[0] = P_DC_Start.Value / P_DC_Nenn.Value;
      }
      else 
      {
      this._x[0] = 0;
      }
    this._x[1] = 0.05;
    this._x[2] = 0.1;
    this._x[3] = 0.2;
    this._x[4] = 0.3;
    this._x[5] = 0.5;
    this._x[6] = 1;
    
    // WK_Kenn supplies the efficiency at each of the seven points, so it needs seven values in
    // ascending _x order.
    this._spline = new Spline(this._x, this.WK_Kenn.Value);
    // The starting cap is the active power limit, e.g. 10 kVA at cosφ 0.9 gives 9000 W.
    this._pGrid = this.S_AC_max.Value*1000 * this.CosPhi.Value; // Mal 1000, um von kW auf W umzurechen
  }
  
}

}
