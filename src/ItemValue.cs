/*
 * Generic value-and-text pair; JobMonitoring binds arrays of it to combo boxes, which read the
 * Value and Text properties by name, so those property names must stay as they are.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace WebApplication1
{
    public class ItemValue<T, U>
    {
        private T value;
        private U text;

        public ItemValue(T value, U text)
        {
            this.Value = value;
            this.Text = text;
        }
        public T Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public U Text
        {
            get { return this.text; }
            set { this.text = value; }
        }
    }
}
