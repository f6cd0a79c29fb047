/*
 * Holds the settings for one grid column: the bound data property, header text, width, display
 * position and an optional text alignment. The first four can be given through a constructor and
 * changed later through the properties. The alignment can only be given through its own
 * constructor and can only be read afterwards.
 */
using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Comun
{
    public class BrowseColumnClass
    {
        private string m_dataPropertyName;
        private string m_headerText;
        private int m_width;
        private int m_displayIndex;

        public BrowseColumnClass()
        {
        }

        /// <summary>
        /// Stores each value exactly as given, with no checks, so null text or a negative width is
        /// kept unchanged.
        /// </summary>
        public BrowseColumnClass(string dataPropertyName, string headerText, int width, int displayIndex)
        {
            m_dataPropertyName = dataPropertyName;
            m_headerText = headerText;
            m_width = width;
            m_displayIndex = displayIndex;
        }

        /// <summary>
        /// The fourth value given as a text alignment instead of a display index: the column goes
        /// to display position 0 and keeps the alignment.
        /// </summary>
        public BrowseColumnClass(string dataPropertyName, string headerText, int width, System.Drawing.StringAlignment alineacion)
            : this(dataPropertyName, headerText, width, 0)
        {
            m_alineacion = alineacion;
        }

        /// <summary>
        /// Only the alignment constructor sets this, so the other constructors leave it at the enum
        /// default, StringAlignment.Near (value 0).
        /// </summary>
        private System.Drawing.StringAlignment m_alineacion;

        public System.Drawing.StringAlignment Alineacion
        {
            get { return m_alineacion; }
        }

        public string DataPropertyName
        {
            get { return m_dataPropertyName; }
            set { m_dataPropertyName = value; }
        }

        public string HeaderText
        {
            get { return m_headerText; }
            set { m_headerText = value; }
        }

        public int Width
        {
            get { return m_width; }
            set { m_width = value; }
        }

        /// <summary>
        /// Zero when the object comes from the parameterless or the alignment constructor, unless
        /// it is set here later.
        /// </summary>
        public int DisplayIndex
        {
            get { return m_displayIndex; }
            set { m_displayIndex = value; }
        }
     }  
 
}
