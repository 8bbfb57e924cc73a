/*
 * Builds a plant from an XML document and writes a plant back to XML. Reading validates the
 * document, sets up the time controller, creates each component and its parts through
 * ComponentFactory, applies parameter values, initial values and logging flags, and then joins the
 * listed ports into connections. Writing walks the plant in the same order. Members are matched
 * first by the owner's public field name and then by registered name, and writing prefers field
 * names, so a document written by Plant2XML reads back to the same members.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace QuareTix.Simulation.xmlInterface
{
    /// <summary>
    /// Converts between a simulation plant and its XML form:
    /// <code>
    /// &lt;SimulationFramework&gt;
    ///   &lt;SimulationInfo startTime="0" stopTime="31536000" logInterval="3600" minimalTimeStep="900" logAllFields="false" logAllTimes="false"/&gt;
    ///   &lt;Plant&gt;
    ///     &lt;Component name="MeteoData" type="MeteoData" library="QuareTix.SimulationGeneral"&gt;
    ///       &lt;Parameter name="temperatur"&gt;283.15; 284.15&lt;/Parameter&gt;
    ///       &lt;StateVariable name="aktuellerIndex" logging="false" initialValue="0"/&gt;
    ///       &lt;Port name="einstrahlungOut" logging="true"/&gt;
    ///       &lt;Part name="..." type="..."&gt; Parameter, StateVariable, Port as above &lt;/Part&gt;
    ///     &lt;/Component&gt;
    ///     &lt;Connection initialValue="0"&gt;
    ///       &lt;Port component="MeteoData" name="einstrahlungOut"/&gt;
    ///       &lt;Port component="SonnenStand" name="..."/&gt;
    ///     &lt;/Connection&gt;
    ///   &lt;/Plant&gt;
    /// &lt;/SimulationFramework&gt;
    /// </code>
    /// A parameter, state variable or port is named by the public field of its component (or
    /// part) that holds it, else by its registered name; both are accepted when reading. Element
    /// names are read regardless of case; minimalTimeStep, logAllFields, logAllTimes, logging and
    /// initialValue may be left out.
    /// </summary>
    public class XMLConverter
    {
        /// <summary>
        /// Builds the simulation plant described by the document.
        /// </summary>
        internal Plant XML2Plant(XmlDocument document)
        {
            XMLValidator.Validate(document);

            XmlElement root = document.DocumentElement;
            // Child returns the first matching direct child, with case ignored; any further
            // SimulationInfo or Plant elements are ignored.
            XmlElement infoElement = Child(root, "SimulationInfo");
            XmlElement plantElement = Child(root, "Plant");
            if (infoElement == null || plantElement == null)
            {
                throw new SimulationFrameworkException("The simulation XML needs a SimulationInfo and a Plant element.");
            }

            // A missing logAllFields or logAllTimes attribute counts as false, through Flag.
            SimulationInfo info = new SimulationInfo(Flag(infoElement, "logAllFields"), Flag(infoElement, "logAllTimes"));
            string minimalTimeStep = Attribute(infoElement, "minimalTimeStep");
            // The four-argument TimeControler is used only when minimalTimeStep is present;
            // otherwise the three-argument constructor is called with no minimal step.
            if (minimalTimeStep != null)
            {
                // startTime, stopTime and logInterval are required. Number throws a
                // SimulationFrameworkException that names whichever one is missing.
                info.SetTimeControler(new TimeControler(Number(infoElement, "startTime"), Number(infoElement, "stopTime"),
                    Number(infoElement, "logInterval"), double.Parse(minimalTimeStep, CultureInfo.InvariantCulture)));
            }
            else
            {
                info.SetTimeControler(new TimeControler(Number(infoElement, "startTime"), Number(infoElement, "stopTime"),
                    Number(infoElement, "logInterval")));
            }

            Plant plant = new Plant(info);
            foreach (XmlElement c in Children(plantElement, "Component"))
            {
                Component component = ComponentFactory.Instance.CreateComponent(Attribute(c, "name"), Attribute(c, "type"), Attribute(c, "library"), info);
                plant.AddComponent(component);
                // Children looks only at direct children, so the Parameter, StateVariable and Port
                // elements nested inside a Part are not seen here. They are applied below, against
                // the part's own lists.
                SetMembers(c, component, component.Parameters, component.StateVariablesOfComponent, component.PortsOfComponent);
                foreach (XmlElement p in Children(c, "Part"))
                {
                    SubComponent part = ComponentFactory.Instance.CreateSubComponent(component, Attribute(p, "name"), Attribute(p, "type"));
                    SetMembers(p, part, part.Parameters, part.StateVariables, part.Ports);
                }
            }

            foreach (XmlElement c in Children(plantElement, "Connection"))
            {
                // The first Port element creates the connection. Each later port joins it and
                // appends "--" plus its full name to the connection's name, so a connection named
                // N becomes "N--B" when port B joins. A port whose value type differs from the
                // first port's makes SetConnection throw.
                Connection connection = null;
                foreach (XmlElement p in Children(c, "Port"))
                {
                    Component component = plant.GetComponent(Attribute(p, "component"));
                    Port port = FindPort(component, Attribute(p, "name"));
                    if (connection == null)
                    {
                        connection = port.MakeConnection();
                    }
                    else
                    {
                        port.SetConnection(connection);
                        connection.name = connection.Name + "--" + port.FullName;
                    }
                }
                // Without this check, a Connection element with no Port children would add null to
                // the plant.
                if (connection == null)
                {
                    throw new SimulationFrameworkException("A connection in the simulation XML has no port.");
                }
                string initialValue = Attribute(c, "initialValue");
                if (initialValue != null)
                {
                    // The initial value is applied once, to the shared connection object, after
                    // all of its ports have joined it.
                    connection.SetInitalValueFromString(initialValue);
                }
                plant.AddConnection(connection);
            }
            return plant;
        }

        /// <summary>
        /// Writes the plant, its time settings, parameter values, logging flags and connections.
        /// </summary>
        internal XmlDocument Plant2XML(Plant plant)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("SimulationFramework");
            document.AppendChild(root);

            SimulationInfo info = plant.Info;
            XmlElement infoElement = Add(root, "SimulationInfo");
            infoElement.SetAttribute("startTime", ValueConverter.Format(info.StartTime));
            infoElement.SetAttribute("stopTime", ValueConverter.Format(info.StopTime));
            infoElement.SetAttribute("logInterval", ValueConverter.Format(info.LogInterval));
            // minimalTimeStep is always written, so reading the result back always takes the
            // branch that passes a minimal step to TimeControler.
            infoElement.SetAttribute("minimalTimeStep", ValueConverter.Format(info.MinStepSize));
            infoElement.SetAttribute("logAllFields", ValueConverter.Format(info.LogAllFields));
            infoElement.SetAttribute("logAllTimes", ValueConverter.Format(info.LogAllTimes));

            XmlElement plantElement = Add(root, "Plant");
            foreach (Component component in plant.Components)
            {
                XmlElement c = Add(plantElement, "Component");
                c.SetAttribute("name", component.Name);
                c.SetAttribute("type", component.Type);
                c.SetAttribute("library", component.Library);
                WriteMembers(c, component, component.Parameters, component.StateVariablesOfComponent, component.PortsOfComponent);
                foreach (SubComponent part in component.SubComponents)
                {
                    XmlElement p = Add(c, "Part");
                    p.SetAttribute("name", part.Name);
                    p.SetAttribute("type", part.Type);
                    WriteMembers(p, part, part.Parameters, part.StateVariables, part.Ports);
                }
            }

            // For each connection, every port of every component and part is compared with it.
            // Ports are therefore listed in component, then part, order rather than in the order
            // they joined, and the first port listed is the one that creates the connection when
            // the document is read back.
            foreach (Connection connection in plant.Connections)
            {
                XmlElement c = Add(plantElement, "Connection");
                string initialValue = connection.InitalValueAsString();
                if (initialValue != null)
                {
                    c.SetAttribute("initialValue", initialValue);
                }
                foreach (Component component in plant.Components)
                {
                    foreach (Port port in component.PortsOfComponent)
                    {
                        // Casting to object forces a reference comparison, whatever equality
                        // Connection defines.
                        if ((object)port.Connection == (object)connection)
                        {
                            // A component's own ports pass the component as owner, and a part's
                            // ports pass the part, so MemberName searches the fields of the object
                            // that actually holds the port.
                            AddPortReference(c, component, component, port);
                        }
                    }
                    foreach (SubComponent part in component.SubComponents)
                    {
                        foreach (Port port in part.Ports)
                        {
                            if ((object)port.Connection == (object)connection)
                            {
                                AddPortReference(c, component, part, port);
                            }
                        }
                    }
                }
            }
            return document;
        }

        #region reading

        private void SetMembers(XmlElement element, object owner, List<Parameter> parameters, List<StateVariable> stateVariables, List<Port> ports)
        {
            foreach (XmlElement e in Children(element, "Parameter"))
            {
                // The whole InnerText is handed to the parameter to parse. A name matching no
                // field and no registered name makes Find throw.
                Find(owner, parameters, Attribute(e, "name"), x => x.Name).SetValueFromString(e.InnerText);
            }
            foreach (XmlElement e in Children(element, "StateVariable"))
            {
                StateVariable stateVariable = Find(owner, stateVariables, Attribute(e, "name"), x => x.Name);
                string initialValue = Attribute(e, "initialValue");
                if (initialValue != null)
                {
                    stateVariable.SetInitalValueFromString(initialValue);
                }
                // logging is assigned every time, so a missing attribute switches logging off
                // rather than keeping the previous setting.
                stateVariable.LogThis = Flag(e, "logging");
            }
            foreach (XmlElement e in Children(element, "Port"))
            {
                Find(owner, ports, Attribute(e, "name"), x => x.Name).LogThis = Flag(e, "logging");
            }
        }

        /// <summary>
        /// A port of the component or of one of its parts.
        /// </summary>
        private Port FindPort(Component component, string name)
        {
            // Lookup order is: the component's own field, then each part's field in turn, and only
            // then registered names across the component's ports and all parts' ports. A
            // field-name match in any part therefore wins over a registered-name match on the
            // component itself.
            List<Port> all = new List<Port>(component.PortsOfComponent);
            Port port = FindInField(component, all, name);
            if (port != null)
            {
                return port;
            }
            foreach (SubComponent part in component.SubComponents)
            {
                all.AddRange(part.Ports);
                port = FindInField(part, part.Ports, name);
                if (port != null)
                {
                    return port;
                }
            }
            // By this point, all holds the component's ports followed by each part's ports, so a
            // registered name shared by several of them resolves to the first in that order.
            return Find(component, all, name, x => x.Name);
        }

        /// <summary>
        /// The member held in the owner's public field of this name, else the one registered under
        /// this name.
        /// </summary>
        private T Find<T>(object owner, List<T> members, string name, Func<T, string> registeredName) where T : class
        {
            T found = FindInField(owner, members, name);
            if (found != null)
            {
                return found;
            }
            foreach (T member in members)
            {
                // When registered names repeat, the first match in list order wins.
                if (registeredName(member) == name)
                {
                    return member;
                }
            }
            throw new SimulationFrameworkException("Unable to find > " + name + " of " + owner.GetType().Name + " in the simulation XML.");
        }

        private T FindInField<T>(object owner, List<T> members, string name) where T : class
        {
            // GetField is case-sensitive and sees only public instance fields. The field's value
            // must also be in members, so a public field holding an object outside this list
            // yields null, and the lookup falls back to registered names.
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
            T member = field == null ? null : field.GetValue(owner) as T;
            return member != null && members.Contains(member) ? member : null;
        }

        private static XmlElement Child(XmlElement parent, string name)
        {
            foreach (XmlElement e in Children(parent, name))
            {
                return e;
            }
            return null;
        }

        private static IEnumerable<XmlElement> Children(XmlElement parent, string name)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                // Only element names are compared without regard to case; attribute names still go
                // through HasAttribute, which is case-sensitive.
                if (e != null && string.Equals(e.LocalName, name, StringComparison.OrdinalIgnoreCase))
                {
                    yield return e;
                }
            }
        }

        private static string Attribute(XmlElement e, string name)
        {
            // GetAttribute returns an empty string for a missing attribute, so HasAttribute is
            // needed to return null for "missing" while keeping "" for a present but empty
            // attribute.
            return e.HasAttribute(name) ? e.GetAttribute(name) : null;
        }

        private static bool Flag(XmlElement e, string name)
        {
            string value = Attribute(e, name);
            // Accepts numbers, with "0" as false and any other number as true, as well as "true"
            // or "false". A missing attribute gives false; other text makes bool.Parse throw.
            return value != null && ValueConverter.Parse<bool>(value);
        }

        private static double Number(XmlElement e, string name)
        {
            string value = Attribute(e, name);
            if (value == null)
            {
                throw new SimulationFrameworkException("The simulation XML needs " + name + " in " + e.Name + ".");
            }
            // Uses the invariant culture with NumberStyles.Float, so "3.6E3" reads as 3600 and a
            // decimal comma is rejected.
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        #endregion

        #region writing

        private void WriteMembers(XmlElement element, object owner, List<Parameter> parameters, List<StateVariable> stateVariables, List<Port> ports)
        {
            foreach (Parameter parameter in parameters)
            {
                XmlElement e = Add(element, "Parameter");
                // The field name is written when there is one, so that reading resolves it through
                // FindInField first.
                e.SetAttribute("name", MemberName(owner, parameter, parameter.Name));
                e.InnerText = parameter.ValueString;
            }
            foreach (StateVariable stateVariable in stateVariables)
            {
                XmlElement e = Add(element, "StateVariable");
                e.SetAttribute("name", MemberName(owner, stateVariable, stateVariable.Name));
                e.SetAttribute("logging", ValueConverter.Format(stateVariable.LogThis));
                string initialValue = stateVariable.InitialValueString;
                // The attribute is left out when no initial value was set, so reading the document
                // back does not set one either.
                if (initialValue != null)
                {
                    e.SetAttribute("initialValue", initialValue);
                }
            }
            foreach (Port port in ports)
            {
                XmlElement e = Add(element, "Port");
                e.SetAttribute("name", MemberName(owner, port, port.Name));
                e.SetAttribute("logging", ValueConverter.Format(port.LogThis));
            }
        }

        private void AddPortReference(XmlElement connection, Component component, object owner, Port port)
        {
            XmlElement e = Add(connection, "Port");
            e.SetAttribute("component", component.Name);
            e.SetAttribute("name", MemberName(owner, port, port.Name));
        }

        /// <summary>
        /// The name of the owner's public field that holds the member, else its registered name.
        /// </summary>
        private static string MemberName(object owner, object member, string registeredName)
        {
            // The first public instance field holding the very same object wins. If several fields
            // hold it, the result depends on GetFields order, which is not guaranteed.
            foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (ReferenceEquals(field.GetValue(owner), member))
                {
                    return field.Name;
                }
            }
            return registeredName;
        }

        private static XmlElement Add(XmlElement parent, string name)
        {
            // The element is created through the parent's OwnerDocument, because XmlElement nodes
            // can only be appended within the document that created them.
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(e);
            return e;
        }

        #endregion
    }
}
