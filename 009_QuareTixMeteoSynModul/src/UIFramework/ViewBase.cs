/*
 * Provides a WinForms form base that links controls to a model object by name through reflection.
 * BindProperties copies model properties into controls of the same name. BindControls hooks
 * button, text box and combo box events, and those handlers call model methods named after the
 * control. A button click first copies text box values back into the model. Model must be set
 * before either Bind call, and List<double> properties map to controls named with an index suffix.
 */
namespace QuareTix.MeteoSynModul.UIFramework
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// The view base.
    /// </summary>
    public class ViewBase : Form
    {
        #region Fields

        /// <summary>
        /// Any object can serve as the model. Its public properties and methods are matched against
        /// control names, so a control and a member must share the exact name to be linked.
        /// </summary>
        public object Model;

        #endregion

        #region Public Methods

        /// <summary>
        /// The bind controls.
        /// </summary>
        public void BindControls()
        {
            // Only direct child controls get handlers; controls inside panels or group boxes do
            // not. The value copying below, by contrast, searches nested controls too.
            Control.ControlCollection controls = Controls;

            foreach (object control in controls)
            {
                var button = control as Button;
                if (button != null)
                {
                    button.Click += ClickAction;
                }
                var textBox = control as TextBox;
                if (textBox != null)
                {
                    textBox.TextChanged += ChangedAction;
                }

                var cb = control as ComboBox;
                if (cb != null)
                {
                    cb.SelectionChangeCommitted += SelectionChangedAction;
                }
            }
        }

        /// <summary>
        /// Calls the model's &lt;controlName&gt;Changed method with the new selected index. For
        /// example, a combo box named Country selecting its third entry calls CountryChanged(2).
        /// </summary>
        private void SelectionChangedAction(object sender, EventArgs e)
        {
            var cb = sender as ComboBox;
            string name = cb.Name;
            var index = cb.SelectedIndex;
            InvokeMember(name, new object[] { index });
        }

        private void InvokeMember(string name, object[] values)
        {
            // Missing methods are ignored, so a control without a matching model method does
            // nothing.
            var changedMethod = this.Model.GetType().GetMethod( name + "Changed");
            if( changedMethod != null)
            {
                changedMethod.Invoke( Model, values);
            }

        }

        /// <summary>
        /// Text box changes call &lt;name&gt;Changed with no arguments, so that model method must
        /// take no parameters.
        /// </summary>
        private void ChangedAction(object sender, EventArgs e)
        {
            string name = (sender as System.Windows.Forms.Control).Name;
            InvokeMember(name,null);
        }

#endregion    
        
        #region Private Methods

        /// <summary>
        /// Copies the form values into the model first. On a parse error a message box shows it and
        /// no model method is called; otherwise the public model method named exactly like the
        /// button is invoked without arguments.
        /// </summary>
        private void ClickAction(object sender, EventArgs e)
        {
            try
            {
                SetGuiValuesToModel();
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message);
                return;
            }
            string name = (sender as System.Windows.Forms.Button).Name;
            MethodInfo method = this.Model.GetType().GetMethod(name);
            if (method != null)
            {
                method.Invoke(this.Model, null);
            }
        }

        private void SetGuiValuesToModel()
        {
            PropertyInfo[] properties = Model.GetType().GetProperties();

            foreach (PropertyInfo property in properties)
            {
                Type propertyType = property.PropertyType;
                // A List<double> property is rebuilt from controls named after the property plus
                // an index, up to the current list length. For example, Temps with three items
                // reads Temps0, Temps1 and Temps2 and replaces the list.
                if (propertyType == typeof(System.Collections.Generic.List<double>))
                {
                    int count = (property.GetValue(Model, null) as System.Collections.Generic.List<double>).Count;
                    System.Collections.Generic.List<double> list = new System.Collections.Generic.List<double>();
                    for (int index = 0; index < count; index++)
                    {
                        System.Windows.Forms.Control[] controls = this.Controls.Find(property.Name + index, true);
                        
                        // Parsing uses the current culture, so the decimal separator must match
                        // that culture.
                        double value = Convert.ToDouble(controls[0].Text, CultureInfo.CurrentCulture);
                        list.Add(value);
                    }
                    property.SetValue(Model, list, null);
                }
                else
                {
                    Control[] controls = this.Controls.Find(property.Name, true);
                    // Only a single match is used, and only a text box is read. Only double and
                    // string properties are set, so properties of other types keep their values.
                    if (controls.Length == 1)
                    {
                        try
                        {
                            var textControl = controls[0] as TextBox;
                            if (textControl != null)
                            {
                                if (propertyType == typeof(double))
                                {
                                    var doubleToSet = Convert.ToDouble(textControl.Text, CultureInfo.CurrentCulture);
                                    property.SetValue(Model, doubleToSet, null);
                                }
                                if (propertyType == typeof(string))
                                {
                                    property.SetValue(Model, textControl.Text, null);
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // Parse errors are written to the console and passed on to the caller.
                            Console.WriteLine(exception);
                            throw;
                        }
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The bind properties.
        /// </summary>
        public void BindProperties()
        {
            PropertyInfo[] properties = this.Model.GetType().GetProperties();

            foreach (PropertyInfo property in properties)
            {
                
                // Writes each list item to the text box named after the property plus its index,
                // using the default ToString formatting.
                if (property.PropertyType == typeof(System.Collections.Generic.List<double>))
                {
                    var doubleList = property.GetValue(Model, null) as System.Collections.Generic.List<double>;
                    for (var i = 0; i < doubleList.Count; i++)
                    {
                        Control[] contrs = this.Controls.Find(property.Name + i, true);
                        System.Windows.Forms.TextBox txt = contrs[0] as System.Windows.Forms.TextBox;
                        txt.Text = doubleList[i].ToString();
                    }
                }
                // A string[] property fills the combo box of the same name and selects its second
                // entry, so the array needs at least two items.
                if (property.PropertyType == typeof(string[]))
                {
                    var strings = property.GetValue(Model, null) as string[];
                    var name = property.Name;
                    var s = this.Controls.Find(property.Name, true);
                    if (s[0].GetType() == typeof(ComboBox))
                    {
                        (s[0] as ComboBox).Items.AddRange(strings);
                        (s[0] as ComboBox).SelectedIndex = 1;

                    }
                }
                else
                {
                    // Other properties go to a uniquely named control as ToString text. A null
                    // value or a control that is not a text box throws inside the try and is only
                    // written to the console.
                    Control[] control = this.Controls.Find(property.Name, true);
                    if (control.Length == 1)
                    {
                        try
                        {
                            var textControl = control[0] as System.Windows.Forms.TextBox;
                            textControl.Text = property.GetValue(Model, null).ToString();
                        }
                        catch (Exception exception)
                        {
                            Console.WriteLine(exception);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
