/*
 * Carries one captured image as a serializable data object: several integer codes, a type
 * description, the raw image bytes and four further strings. Each property reads or writes its
 * private field directly, with no checks. The byte array is stored by reference, so a caller that
 * keeps the array it passed in shares it with this object. The three constructors fill shrinking
 * subsets of the fields, and the four trailing strings are set only through their properties.
 */
using System;
using System.Data.SqlClient;
namespace Torbeto.Sim.Entidad
{
  [Serializable]
  public class BioImagenCapturada
  {
		int m_CodigoImagenCapturada;
		int m_CodigoCaptura;
		int m_CodigoTipoImagen;
		string m_DescripcionTipoImagen;
		byte[] m_ImagenCapturada;
    string m_sTipo;
    string m_strPaisDocumento;
    string m_strTipoDocumento;
    string m_strNumeroDocumento;

    /// <summary>
    /// Leaves every field at its default: codes 0, and the strings and the image null.
    /// </summary>
    public BioImagenCapturada()
		{                      
		}
		public BioImagenCapturada(int m_CodigoImagenCapturada, int m_CodigoCaptura,int m_CodigoTipoImagen,string m_DescripcionTipoImagen,byte []  m_ImagenCapturada)
		{
      this.m_CodigoImagenCapturada = m_CodigoImagenCapturada;
      this.m_CodigoCaptura = m_CodigoCaptura;
      this.m_CodigoTipoImagen = m_CodigoTipoImagen;
      this.m_DescripcionTipoImagen = m_DescripcionTipoImagen;
      this.m_ImagenCapturada = m_ImagenCapturada;
		}
		/// <summary>
		/// Leaves CodigoImagenCapturada at 0 and DescripcionTipoImagen null, besides the four
		/// trailing strings.
		/// </summary>
		public BioImagenCapturada(int m_CodigoCaptura, int m_CodigoTipoImagen, byte[] m_ImagenCapturada)
		{
			this.m_CodigoCaptura = m_CodigoCaptura;
			this.m_CodigoTipoImagen = m_CodigoTipoImagen;
			this.m_ImagenCapturada = m_ImagenCapturada;
		}
		public int CodigoImagenCapturada
		{
			get{ return m_CodigoImagenCapturada; }
			set{ m_CodigoImagenCapturada =  value; }
		}
		public int CodigoCaptura
		{
			get{ return m_CodigoCaptura; }
			set{ m_CodigoCaptura =  value; }
		}
		public int CodigoTipoImagen
		{
			get{ return m_CodigoTipoImagen; }
			set{ m_CodigoTipoImagen =  value; }
		}
		public string DescripcionTipoImagen
		{
			get{ return m_DescripcionTipoImagen; }
			set{ m_DescripcionTipoImagen = value; }
		}
		public byte[] ImagenCapturada
		{
			// Returns the stored array itself, so changes a caller makes to it are seen by this
			// object.
			get{ return m_ImagenCapturada; }
			set{ m_ImagenCapturada = value; }
		}
    public string sTipo
    {
      get { return m_sTipo; }
      set { m_sTipo = value; }
    }
    public string strPaisDocumento
    {
      get { return m_strPaisDocumento; }
      set { m_strPaisDocumento = value; }
    }
    public string strTipoDocumento
    {
      get { return m_strTipoDocumento; }
      set { m_strTipoDocumento = value; }
    }
    public string strNumeroDocumento
    {
      get { return m_strNumeroDocumento; }
      set { m_strNumeroDocumento = value; }
    }
	}

}
