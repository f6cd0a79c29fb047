/*
 * Records in Clavel the letters, digits and spaces the user actually types, while about one
 * keystroke in five also injects a random lowercase letter or digit through SendKeys. Ultimo marks
 * an injected key so that the key-down it raises is left out of Clavel. Backspace, Delete or
 * emptying the text resets both, since Clavel cannot be edited piecemeal.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Torbeto.Sim.Interfaz.Comun
{
  public class SecureTextBox : TextBox
  {
    private const string Caracteres = ".,-|!#$%&/()=?¡*][{}_:;^~¬<>+-";
    private RandomNumberGenerator aleatorio;
    /// <summary>
    /// Key last injected by EnviarLetra, or Keys.None when the last key-down was genuine.
    /// </summary>
    private Keys Ultimo;
    private string Clavel;

    public SecureTextBox()
    {
      aleatorio = RandomNumberGenerator.Create();
    }

    protected override void OnTextChanged(EventArgs e)
    {
      // Any path that empties the box also forgets the recorded keys and any pending injected key.
      if (this.Text == "")
      {
        Clavel = "";
        Ultimo = Keys.None;
      }
      base.OnTextChanged(e);
    }
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      try
      {
        if (e.KeyChar == 8)
        {
          this.Text = "";
          return;
        }
        // OnKeyDown never records symbols, so a space goes into Clavel as a placeholder to keep
        // its length counting them.
        if (Caracteres.LastIndexOf(e.KeyChar) >= 0)
        {
          Clavel += " ";
        }
        // A character is accepted only while Text is shorter than Clavel, so Text never outgrows
        // the recorded keystrokes.
        if (this.Text.Length >= Clavel.Length)
        {
          e.KeyChar = '\0';
        }
      }
      catch
      {
        this.Text = "";
      }

    }
    protected override void OnKeyDown(KeyEventArgs e)
    {

      if (e.KeyValue == 46)
      {
        this.Text = "";
        return;
      }
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
      {
        SendKeys.Send("{TAB}");
      }
      string Letra = null;
      bool EsNumerico = false;
      if ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z))
      {
        bool bMayusculaPresionada = (GetKeyState((int)Keys.CapsLock) & 0xffff) != 0;
        // Caps Lock inverts Shift, so Shift with Caps Lock on gives lowercase.
        if (e.Shift ^ bMayusculaPresionada)
          Letra = e.KeyCode.ToString();
        else
          Letra = e.KeyCode.ToString().ToLower();
      }
      else if (e.KeyCode == Keys.Space)
      {
        Letra = " ";
      }
      else if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
      {
        if (!e.Shift)
        {
          EsNumerico = true;
          Letra = (e.KeyCode - Keys.D0).ToString();
        }
      }
      else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
      {
        bool isnumlock = (GetKeyState((int)Keys.NumLock) & 0xffff) != 0;
        if (isnumlock)
        {
          EsNumerico = true;
          Letra = (e.KeyCode - Keys.NumPad0).ToString();
        }
      }

      if (Letra != null)
      {
        // Skips the key-down raised by an injected key, which arrives while Ultimo still holds it.
        if (Ultimo == Keys.None)
        {
          Clavel += Letra;
        }
        EnviarLetra(EsNumerico);
      }
    }
    /// <summary>
    /// Devuelve o envia una letra aleatoriamenta
    /// </summary>
    /// <param name="EsNumerico"></param>
    private void EnviarLetra(bool EsNumerico)
    {
      try
      {
        int Difcultad = Siguiente(100);
        // Siguiente(100) returns 0 to 99, so 21 of the 100 values inject.
        if (Difcultad <= 20)
        {
          if (EsNumerico)
          {
            Difcultad = Siguiente(10);
            // 48 is Keys.D0, so a roll of 7 sends "7".
            Ultimo = (Keys)(Difcultad + 48);
            SendKeys.SendWait(Difcultad.ToString());
          }
          else
          {
            Ultimo = (Keys)(Siguiente(26) + 65);
            SendKeys.SendWait(Ultimo.ToString().ToLower());
          }
        }
        else
        {
          Ultimo = Keys.None;
        }
      }
      catch (Exception sEx)
      {
        System.Windows.Forms.MessageBox.Show(sEx.Message);
        this.Text = "";
      }
    }
    /// <summary>
    /// Devuelve un entero aleatorio entre 0 y maximo - 1
    /// </summary>
    private int Siguiente(int maximo)
    {
      byte[] datos = new byte[4];
      // For maximo 100, uint.MaxValue % 100 is 95, so limite is 4294967200, a multiple of 100, and
      // higher draws are redrawn to avoid modulo bias.
      uint limite = uint.MaxValue - (uint.MaxValue % (uint)maximo);
      uint valor;
      do
      {
        aleatorio.GetBytes(datos);
        valor = BitConverter.ToUInt32(datos, 0);
      } while (valor >= limite);
      return (int)(valor % (uint)maximo);
    }
    [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
    internal static extern short GetKeyState(int keyCode);
  }
}
