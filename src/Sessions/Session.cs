/*
 * Pairs layout options and sheet metrics, both created new for each session, with a name and a
 * token; only the token is exposed, and it stays null until set.
 */
using System.Windows.Forms;

namespace Sessions
{
    class Session
    {
        public Data.LayoutOptions Data;
        public Configuration.SheetMetrics Options;
        string name;
        string token;
        public string Token
        {
            get { return token; }
            set { token = value; }
        }

        public Session()
        {

            Data = new Data.LayoutOptions();
            Options = new Configuration.SheetMetrics();

        }
    }
}
