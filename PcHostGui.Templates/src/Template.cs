using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates
{
    /// <summary>
    /// Node of a template tree. Apply and Revert walk it depth-first, each node before its
    /// children, and stop at the first failure.
    /// </summary>
    public abstract class Template : ExtensibleObject
    {
        public static readonly object GlobalFunctionLock = new object();

        public abstract bool ApplySingle();
        public abstract bool RevertSingle();

        /// <summary>
        /// If assigned, will be fired before saving every template to a file
        /// to determine whether based on that template decide if it wants
        /// to be saved. If returns true (or this is null) it will be saved,
        /// otherwise it will not.
        /// </summary>
        public static Predicate<Template> GlobalBeforeXmlSave { get; set; }
        /// <summary>
        /// If assigned, will be fired after saving every template to a 
        /// file. Useful when GlobalBeforeXmlSave is used to temporarily
        /// remove values from one template, this could be used to
        /// restore those values.
        /// </summary>
        public static Action<Template> GlobalAfterXmlSave { get; set; }
        /// <summary>
        /// If assigned, will be fired before applying known template values
        /// to the given template while loading. Returning false will prevent
        /// this template from being loaded;
        /// </summary>
        public static Predicate<Template> GlobalBeforeXmlLoad { get; set; }
        /// <summary>
        /// If assiged, will be fired after a saved template is applied to a
        /// live template.
        /// </summary>
        public static Action<Template> GlobalAfterXmlLoad { get; set; }

        private Template parent;
        public string Name { get { return name; } set { name = value; } }
        [ExtensibleField(ExtensibleFieldBehaviors.DontSave)]
        public Template Parent { get { return parent; } set { parent = value; } }

        [ExtensibleField(ExtensibleFieldBehaviors.SaveAsXmlElement)]
        public List<Template> Children
        {
            get { return children; }
            set
            {
                // Children is never null: the constructors set an empty list and this setter
                // rejects null, so the walks below iterate without null checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                children = value;
            }
        }

        private List<Template> children;
        private string name;

        #region Constructors

        public Template(string name, Template parent)
        {
            this.name = name;
            this.parent = parent;
            children = new List<Template>();
        }
        public Template(string name)
            : this(name, null)
        {
        }
        public Template()
            : this(null, null)
        {
        }

        #endregion

        #region Apply/Revert

        /// <summary>
        /// Applies this node, then each child subtree in list order. On the first failure it
        /// returns false; earlier siblings stay applied and later ones are never touched.
        /// </summary>
        public bool Apply()
        {
            if (!ApplySingle())
            {
                return false;
            }
            foreach (Template t in Children)
            {
                if (!t.Apply())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same order and early stop as Apply.
        /// </summary>
        public bool Revert()
        {
            if (!RevertSingle())
            {
                return false;
            }
            foreach (Template t in Children)
            {
                if (!t.Revert())
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region XML Conversions

        public XmlElement GetXml()
        {
            return GetXml(new XmlDocument());
        }
        public XmlElement GetXml(XmlDocument document)
        {
            // The element name is the template name cut down to letters and digits. A template
            // built without a name has a null name, and GetXmlIdentifier then throws.
            XmlElement root = document.CreateElement(GetXmlIdentifier(name));
            ToXml(root);
            return root;
        }
        public override object Clone()
        {
            // The clone keeps this template's parent but is not added to that parent's Children
            // list.
            Template clone = (Template)base.Clone();
            // Cloned children must reference the clone as their parent.
            clone.parent = parent;
            foreach (Template child in clone.children)
            {
                child.parent = clone;
            }
            return clone;
        }
        public override void ToXml(XmlElement element)
        {
            base.ToXml(element);
            XmlElement childrenElement = element.OwnerDocument.CreateElement("Children");
            foreach (Template child in children)
            {
                // A child is written only when GlobalBeforeXmlSave is unset or returns true.
                // GlobalAfterXmlSave runs only for children that were written, right after
                // serializing. A skipped child gets no "Child" element, so a later load leaves it
                // as it is.
                if ((GlobalBeforeXmlSave == null) ||
                    (GlobalBeforeXmlSave(child)))
                {
                    XmlElement newChild = element.OwnerDocument.CreateElement("Child");
                    child.ToXml(newChild);
                    if (GlobalAfterXmlSave != null)
                    {
                        GlobalAfterXmlSave(child);
                    }
                    childrenElement.AppendChild(newChild);
                }
            }
            element.AppendChild(childrenElement);
        }
        /// <summary>
        /// Loading only updates existing children, matched by their Name element. It never adds or
        /// removes children. A saved child with no Name, or with a name matching no current child,
        /// throws ApplicationException, and children read before it keep their loaded values.
        /// </summary>
        public override void FromXml(XmlElement element)
        {
            base.FromXml(element);
            foreach (XmlNode n in element.ChildNodes)
            {
                if (n.Name != "Children")
                    continue;

                // Every node under "Children" must be an element, or this cast throws.
                foreach (XmlElement e in n.ChildNodes)
                {
                    XmlElement nameNode = null;
                    foreach (XmlNode c in e.ChildNodes)
                    {
                        if (c.Name == "Name")
                        {
                            nameNode = (XmlElement)c;
                            break;
                        }
                    }

                    if (nameNode == null)
                    {
                        throw new ApplicationException("Child node did not have name node");
                    }

                    // If two children share a name, the first one in the list receives the values.
                    Template t = children.Find((Template track) =>
                    {
                        return track.name == nameNode.InnerText;
                    });

                    if (t == null)
                    {
                        throw new ApplicationException("Could not load XML from child node: " + nameNode.InnerText);
                    }

                    if ((GlobalBeforeXmlLoad == null) ||
                        (GlobalBeforeXmlLoad(t)))
                    {
                        t.FromXml(e);
                        if (GlobalAfterXmlLoad != null)
                        {
                            GlobalAfterXmlLoad(t);
                        }
                    }
                }
            }
            // Parent is not saved to XML, so after loading every child is pointed back at this
            // node.
            foreach (Template child in children)
            {
                child.parent = this;
            }
        }
        /// <summary>
        /// Keeps only letters and digits, e.g. "ONU 1-A" becomes "ONU1A", and puts an underscore
        /// first when the result is empty or does not start with a letter.
        /// </summary>
        private static string GetXmlIdentifier(string orig)
        {
            StringBuilder ret = new StringBuilder();
            foreach (char c in orig)
            {
                if (char.IsLetterOrDigit(c))
                {
                    ret.Append(c);
                }
            }
            if (ret.Length == 0 || !char.IsLetter(ret[0]))
            {
                ret.Insert(0, '_');
            }
            return ret.ToString();
        }
        #endregion
    }
}
