/*
 * Report row for a foreigner's record: personal data, migratory status and document numbers as
 * ready-made strings, plus images as byte arrays. Dates such as FNacimiento or FCaducidad are
 * text, so they must be formatted before the row is filled. IdFicha is the only numeric value. A
 * report bound to this type reads its fields by these property names.
 */
using System;

namespace Torbeto.Sim.Interfaz.Inm.EntidadesRpt
{
    public class FichaExtranjeroRpt
    {
        public string CalidadMig { get; set; }
        public string CiudadNatal { get; set; }
        public string Direccion { get; set; }
        public string Distrito { get; set; }
        public string EstCivil { get; set; }
        public string FCaducidad { get; set; }
        public string FEmision { get; set; }
        public string FIngreso { get; set; }
        public string FInscripcion { get; set; }
        public string Fisonomia { get; set; }
        public string FNacimiento { get; set; }
        public string FVencimtoRes { get; set; }
        public string IdCalidad { get; set; }
        /// <summary>
        /// Photo and signature images, carried as raw byte arrays for the report to render.
        /// </summary>
        public byte[] ImagenFoto { get; set; }
        public byte[] ImagenFirma { get; set; }
        public string Materno { get; set; }
        public string Nacionalidad { get; set; }
        public string Nombres { get; set; }
        public string NroInscrip { get; set; }
        public string NroOficio { get; set; }
        public string NroPasaporte { get; set; }
        public string NroResolDirec { get; set; }
        public string Observacion { get; set; }
        public string PaisNacionalidad { get; set; }
        public string Paterno { get; set; }
        public string Profesion { get; set; }
        public string Religion { get; set; }
        public string Sexo { get; set; }
        public string UltimoPaisRes { get; set; }
        public string TramiteDesc { get; set; }
        /// <summary>
        /// The only numeric member; every other scalar is a string.
        /// </summary>
        public int IdFicha { get; set; }
        /// <summary>
        /// These ten arrays share one naming pattern and, like the photo, are carried as raw bytes.
        /// </summary>
        public byte[] ImagenHDP { get; set; }
        public byte[] ImagenHDI { get; set; }
        public byte[] ImagenHDM { get; set; }
        public byte[] ImagenHDA { get; set; }
        public byte[] ImagenHDQ { get; set; }
        public byte[] ImagenHIP { get; set; }
        public byte[] ImagenHII { get; set; }
        public byte[] ImagenHIM { get; set; }
        public byte[] ImagenHIA { get; set; }
        public byte[] ImagenHIQ { get; set; }
        public string NroCEOld { get; set; }
        public string NroExpediente { get; set; }
        public string Permanencia { get; set; }
        public string Residencia { get; set; }
    }
}
