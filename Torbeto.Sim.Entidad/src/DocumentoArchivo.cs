/*
 * Serializable holder for a stored file: a numeric id, the file bytes, a file name, an extension,
 * an active flag, and the session and timestamp of the last audit change. The trailing comments
 * give the column sizes each field maps to. The class itself checks none of them, so callers must
 * respect those limits.
 */
using System;
namespace Torbeto.Sim.Entidad
{
  /// <summary>
  /// Entidad DocumentoArchivo
  /// </summary>
  [Serializable]
  public class DocumentoArchivo
  {
    public DocumentoArchivo()
    { }

    #region Members
    private int _idDocumentoArchivo;//int
    /// <summary>
    /// Holds the file content as raw bytes, not text. The getter returns the same array instance,
    /// so changes made through the returned array change this object too.
    /// </summary>
    private byte[] _Descripcion;//varbinary(-1)
    private string _NombreDocumento; //varchar(100)
    /// <summary>
    /// Limited to five characters by the column size, but nothing here truncates or rejects longer
    /// values.
    /// </summary>
    private string _Extension;//varchar(5)
    private Boolean _bActivo;
    private Int32 _nIdSesion;
    private DateTime _dFechaAhoraAud;
    #endregion

    #region Properties

    /// <summary>
    /// correlativo del documento
    /// </summary>
    public int IdDocumentoArchivo
    {
      get { return _idDocumentoArchivo; }
      set { _idDocumentoArchivo = value; }
    }

    /// <summary>
    /// contenido del archivo
    /// </summary>
    public byte[] Descripcion
    {
      get { return _Descripcion; }
      set { _Descripcion = value; }
    }

    /// <summary>
    /// nombre del archivo
    /// </summary>
    public string NombreDocumento
    {
      get { return _NombreDocumento; }
      set { _NombreDocumento = value; }
    }

    /// <summary>
    /// extensión
    /// </summary>
    public string Extension
    {
      get { return _Extension; }
      set { _Extension = value; }
    }

    /// <summary>
    /// activo
    /// </summary>
    public Boolean bActivo
    {
      get { return _bActivo; }
      set { _bActivo = value; }
    }

    /// <summary>
    /// id sesión
    /// </summary>
    public Int32 nIdSesion
    {
      get { return _nIdSesion; }
      set { _nIdSesion = value; }
    }

    /// <summary>
    /// fecha y hora de auditoria
    /// </summary>
    public DateTime dFechaAhoraAud
    {
      get { return _dFechaAhoraAud; }
      set { _dFechaAhoraAud = value; }
    }

    #endregion 
  }
}
