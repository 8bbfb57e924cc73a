using QuareTix.Common;
using QuareTix.Contracts;
using QuareTix.Deklarationen.Controllers;
using QuareTix.Forms;
using QuareTix.Infrastructure;
using QuareTix.Properties;
using QuareTix.TelriLor;
using QuareTix.WorkflowManager;
using InverterWiring;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuareTix.PVexpress.Deklarationen
{
	/// <summary>
	/// Singleton that collects design validation errors, shows them in the status bar and decides
	/// whether page changes and simulations may proceed.
	/// </summary>
	public class FehlerController
	{
        private readonly OffGridUeberpruefung offGridUeberpruefung;
        private readonly OnGridUeberpruefung onGridUeberpruefung;

        protected FehlerController()
		{
			offGridUeberpruefung = new OffGridUeberpruefung();
			onGridUeberpruefung = new OnGridUeberpruefung();
		}

		private static FehlerController _instance;

		public static FehlerController Instance
		{
			get
			{
				// Lazy creation without locking, so the first access should happen on the UI
				// thread.
				if(_instance == null)
				{
					_instance = new FehlerController();
				}
				return _instance;
			}
		}

		/// <summary>
		/// May stay null; all senders check it.
		/// </summary>
		private IErrorBar _statusBar;

		public IErrorBar StatusBar
		{
			get { return _statusBar; }
			set { _statusBar = value; }
		}

		#region allowPageChange

		/// <summary>
		/// Ist ein Seitenwechsel erlaubt. Wenn sie nicht erlaubt ist, dann wird eine Box mit der Fehlermeldung angezeigt.
		/// </summary>
		/// <param name="isBeforeSimulation"></param>
		/// <returns>Ob der Seitenwechsel erlaubt ist.</returns>
		public bool AllowPageChange(bool isBeforeSimulation)
		{
		    // The list is built once so the decision, the status bar and the message all see the
		    // same errors.
		    var errorList = RetrieveErrorList();

            var result = AllowPageChange(isBeforeSimulation, errorList);
            
            // The status bar is refreshed even when the change is allowed, so fixed errors
            // disappear.
            SendErrors(errorList);

		    if (!result)
		    {
		        if (IniObj.Instance.ShowPageChangeMessage)
		        {
		            SimulationAndPageChangeMessage(errorList);
		        }
                if (StatusBar != null)
                {
                    this.StatusBar.SetBlink();
                }
		    }

		    return result;
		}

	    // Show message box with errors that lead to a failing of the page change
        private void SimulationAndPageChangeMessage(List<ErrorObj> list)
	    {
            string msg = "";
            string errorDetails = Resources.RS_Fehler;

            // Only the first entry of the most severe type is shown, checked in the order Error,
            // Warning, MissingData.
            if (list.Any(b => b.Typ == ErrorType.Fehler))
            {
                msg = Resources.RS_SeitenwechselNichtErlaubt + " " + errorDetails + " " + list.First(b => b.Typ == ErrorType.Fehler).ErrorText;
            }
            else if (list.Any(b => b.Typ == ErrorType.Warnung))
            {
                msg = Resources.RS_SeitenwechselNichtErlaubt + " " + errorDetails + " " + list.First(b => b.Typ == ErrorType.Warnung).ErrorText;
            }
            else if (list.Any(b => b.Typ == ErrorType.KeineSimulation))
            {
                msg = Resources.RS_SimulationNichtErlaubt + " " + errorDetails + " " + list.First(b => b.Typ == ErrorType.KeineSimulation).ErrorText;
            }

            MessageBoxDoNotShowAgain frmMessageBoxWithCheckBox = new MessageBoxDoNotShowAgain(msg);
            frmMessageBoxWithCheckBox.ShowDialog();
            // Ticking the box stores the choice so the notice is not shown again.
            IniObj.Instance.ShowPageChangeMessage = !frmMessageBoxWithCheckBox.DoNotShowAgain;
	    }

        private void SimulationAbortedMessage(string b)
	    {
            if (!IniObj.Instance.ShowSimulationAbortedMessage)
            {
                return; // no message shall be displayed. The user does not want to see it.
            }
            
            MessageBoxDoNotShowAgain frmMessageBoxWithCheckBox = new MessageBoxDoNotShowAgain(b);
            frmMessageBoxWithCheckBox.ShowDialog();
            IniObj.Instance.ShowSimulationAbortedMessage = !frmMessageBoxWithCheckBox.DoNotShowAgain;
	    }

        /// <summary>
        /// Is it allowed to start a simulation. If it is not allowed, show a message box which shows the errors.
        /// </summary>
        /// <returns>True, if it is allowed to start the simulation. False otherwise.</returns>
        public bool AllowSimulation()
        {
            // Passing false means warnings and missing data also block the simulation, not only
            // errors.
            var ret = AllowPageChange(false);
            return ret;
        }

		private bool AllowPageChange(bool isBeforeSimulation, IEnumerable<ErrorObj> errors)
		{
		    // Errors always block; warnings and missing data block only when isBeforeSimulation is
		    // false. An empty list allows the change.
		    return errors.All(
		        e => e.Typ != ErrorType.Fehler &&
                (e.Typ != ErrorType.KeineSimulation || isBeforeSimulation) &&
                (e.Typ != ErrorType.Warnung || isBeforeSimulation)
                );
		}

		/// <summary>
		/// Returns true, if there are no errors.
		/// </summary>
		/// <returns>True if the list contains no errors. False otherwise.</returns>
		public bool ContainsNoErrors()
		{
			List<ErrorObj> errors = this.RetrieveErrorList();
            // Warnings and missing data do not count here; only entries of type Error do.
            bool ret = errors.All(e => e.Typ != ErrorType.Fehler);

            if (!ret && StatusBar != null)
            {
                StatusBar.SetBlink();
            }

		    return ret;
		}

		/// <summary>
		/// Diese Funktion sollte bei Sprachänderung ausgeführt werden.
		/// </summary>
		public void Retranslate()
		{
			// The texts are rebuilt from the validators so they come out in the new language.
			SendErrors();
		}

		#endregion


		#region senden

        /// <summary>
        /// Sends the errors to the status bar
        /// </summary>
        private void SendErrors(List<ErrorObj> fehler)
		{
		    if (StatusBar != null)
		    {
		        StatusBar.SetErrorMessages(fehler);
		    }
		}

		/// <summary>
		/// Adds errors to the list. i.e. Simulation errors get added. Then the list gets sent to the status bar.
		/// </summary>
		/// <param name="fehler"></param>
		public void AddErrors(List<ErrorObj> fehler)
		{
            // add the current errors to the list 
            fehler.AddRange(RetrieveErrorList());

            // now sent the cumulated list
            SendErrors(
                fehler);
		}

		/// <summary>
		/// Turns simulation messages into status bar entries and shows them together in one
		/// dismissible notice.
		/// </summary>
		public void MakeErrorMessages(List<SimulationResults.Meldung> meldungen, bool simulationAborted)
		{
			List<ErrorObj> liste = new List<ErrorObj>();

			
			StringBuilder sbMessages = new StringBuilder();
			// The aborted notice goes first, so the user sees it above the individual messages.
			if (simulationAborted)
				sbMessages.Append(Resources.RS_Simulation_Abgebrochen+"\n\n");

			// Meldungen aus der Simulation auf die Statusbar der Hauptseite ausgeben
            foreach (SimulationResults.Meldung meldung in meldungen)
            {
                liste.Add(new ErrorObj(meldung.Message, meldung.Type));
                
                sbMessages.Append(meldung.Message + "\n\n");
            }

			// AddErrors appends the current validation errors to this list, so simulation messages
			// stay in front.
			Instance.AddErrors(liste);

		    // The notice is built even when no messages exist; it then holds only the aborted text
		    // or is empty.
		    Instance.SimulationAbortedMessage(sbMessages.ToString());

            // rot auf gelb
			if (StatusBar != null)
				StatusBar.SetBlink();
		}

        #endregion

        #region zusammenbauen

        public void SendErrors()
        {
            var fehlerList = RetrieveErrorList();

            SendErrors(fehlerList);
        }

        public void SendErrors(ErrorObj fehlerObj)
        {
            var fehlerList = RetrieveErrorList();

            // The extra entry is appended after the validation errors and is not kept; the next
            // refresh drops it.
            fehlerList.Add(fehlerObj);

            SendErrors(fehlerList);
        }


        /// <summary>
        /// Hier werden die einzelnen Fehlermeldungen, die an anderen Stellen im Code erzeugt werden, zu einem Ganzen zusammengebaut
        /// </summary>
        private List<ErrorObj> RetrieveErrorList()
        {
            // Reihenfolge beachten!
            List<ErrorObj> list = InverterWiringController.GetInstance().GetValidationErrors();


            // Off-grid checks run only for off-grid systems, while the on-grid checks always run.
            if (ModelClass.Instance.SystemData.OffGrid)
            {
                list.AddRange(offGridUeberpruefung.CheckAll());
            }

            // On-grid checks come last, after wiring and off-grid errors.
            list.AddRange(this.onGridUeberpruefung.CheckAll());

            return list;
        }
	    #endregion
	}

}
