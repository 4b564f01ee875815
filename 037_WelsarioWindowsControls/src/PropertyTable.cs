/*
 * Keeps each property's value in one hash table keyed by property name; the indexer and the
 * PropertyBag get and set overrides all read and write that same table.
 */
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
    public class PropertyTable : PropertyBag
    {
        private Hashtable propValues;

        public PropertyTable()
        {
            this.propValues = new Hashtable();
        }


        public object this[string key]
        {
            get { return this.propValues[key]; }
            set
            {
                this.propValues[key] = value;
            }
        }

        protected override void OnGetValue(PropertySpecEventArgs e)
        {
            // A name that was never stored yields null.
            e.Value = this.propValues[e.Property.Name];
            base.OnGetValue(e);
        }

        protected override void OnSetValue(PropertySpecEventArgs e)
        {
            this.propValues[e.Property.Name] = e.Value;
            base.OnSetValue(e);

        }
    }
}
