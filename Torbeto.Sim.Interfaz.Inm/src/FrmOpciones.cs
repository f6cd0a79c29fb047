using System.Windows.Forms;

namespace Torbeto.Sim.Interfaz.Inm
{
    /// <summary>
    /// "Teclas de Acceso Rapido" of the procedure control (UserTramite.ProcessCmdKey): lists the keys
    /// and the button each one presses.
    /// </summary>
    public class FrmOpciones : FrmConsultaLista
    {
        public FrmOpciones()
        {
            this.Text = "Teclas de Acceso Rápido";
            Mostrar(new[]
            {
                new { Tecla = "F4", Accion = "Limpiar" },
                new { Tecla = "F5", Accion = "Denegar" },
                new { Tecla = "F6", Accion = "Desestimar" },
                new { Tecla = "Esc", Accion = "Cerrar" },
            }, "Tecla", "Tecla", "Accion", "Acción");
        }
    }
}
