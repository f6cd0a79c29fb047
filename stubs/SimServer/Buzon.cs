// Stand-in for the application server's side of the electronic-notification system (mailbox notices):
// an uploaded file (UploadFileSine) is kept under a new uuid; a created notice (CrearNotificacionSine) is
// kept with a new id, its type and its attachments, and answered "00". The procedure's signed notice
// (TramiteConsultarCedulaNotificacionSine), or a notice's by id (GetNotificacionFirmado), is the file
// attached to its latest notice; GetIdNotificacion finds a notice by procedure, number and type. The
// mailbox text (CrearParrafoMensajeBuzon) is built from the arguments and the procedure's latest official
// document (its number and year): title, date, procedure and state, message, one paragraph each.
// The mailbox user of a procedure (ConsultarUsuarioSine) is its person, who holds a mailbox when an e-mail is
// on record: the user's id is the person's place among the stored foreigners; the sender is the procedure's
// current operator and the process the notice type asked for. Without procedure or e-mail: no "00". A notice's
// parts (members Notificacion... of a procedure: text, header, date, body, number, year) come from the same text;
// its signer's user and office lines (usuario, gerencia) are left blank.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Entidad.Sine.Service;
using Notificacion = Torbeto.Sim.Entidad.Sine.Entity.Notificacion;
using Resultado = Torbeto.Sim.Entidad.Sine.Service.Resultado;

namespace SimServer
{
    public sealed class Buzon
    {
        readonly Almacen db;

        public Buzon(Almacen db) { this.db = db; }

        public bool Atender(MethodInfo m, object[] a, out object r)
        {
            r = null;
            lock (db.Cerrojo)
                switch (m.Name)
                {
                    case "UploadFileSine":
                        var archivo = new Registro("ArchivoSine");
                        archivo.Campos["Uuid"] = Guid.NewGuid().ToString();
                        archivo.Campos["Contenido"] = a[0];
                        db.Agregar(archivo);
                        r = archivo.Campos["Uuid"];
                        return true;
                    case "CrearNotificacionSine":
                        Notificacion n = ((CrearNotificacionIn)a[0]).notificacion;
                        n.idNotificacion = db.Siguiente();
                        n.tipoNotificacion = Convert.ToInt32(a[1]);
                        n.fecCreacion = DateTime.Now;
                        var fila = new Registro("NotificacionSine");
                        fila.Campos["Notificacion"] = n;
                        db.Agregar(fila);
                        r = new CrearNotificacionOut { resultado = new Resultado { codigo = "00", mensaje = "Notificación " + n.idNotificacion }, notificacion = n };
                        return true;
                    case "GetIdNotificacion":
                        n = Notificaciones().LastOrDefault(x => x.numeroExpediente == (string)a[0] && x.numNotificacion == (int)a[1] && x.tipoNotificacion == Convert.ToInt32(a[2]));
                        r = n == null ? 0 : n.idNotificacion;
                        return true;
                    case "GetNotificacionFirmado":
                        r = Adjunto(Notificaciones().LastOrDefault(x => x.idNotificacion == (int)a[0]));
                        return true;
                    case "TramiteConsultarCedulaNotificacionSine":
                        r = Adjunto(Notificaciones().LastOrDefault(x => x.numeroExpediente == (string)a[0] && x.archivoAdjunto != null && x.archivoAdjunto.Count > 0));
                        return true;
                    case "ConsultarUsuarioSine":
                        r = Usuario((string)a[0], Convert.ToInt32(a[1]));
                        return true;
                    case "CrearParrafoMensajeBuzon":
                        r = Parrafo((string)a[0], (string)a[1], (string)a[2], (string)a[3]);
                        return true;
                }
            int tramite = Array.FindIndex(m.GetParameters(), p => p.Name == "numeroTramite");
            if (m.Name.StartsWith("Notificacion") && m.ReturnType == typeof(Dictionary<string, object>) && tramite >= 0)
                lock (db.Cerrojo)
                {
                    r = Cedula((string)a[tramite]);
                    return true;
                }
            return false;
        }

        ExpedienteT01Out Usuario(string numeroTramite, int proceso)
        {
            TramiteInm t = db.De<TramiteInm>().FirstOrDefault(x => (x.NumeroTramite ?? "").Trim() == (numeroTramite ?? "").Trim());
            List<Extranjero> personas = db.De<Extranjero>().ToList();
            Extranjero p = t == null ? null : personas.FirstOrDefault(x => x.IdPersona == t.IdPersona);
            if (p == null || string.IsNullOrEmpty(p.Email))
                return new ExpedienteT01Out { resultado = new Resultado { codigo = "01", mensaje = t == null ? "Trámite no encontrado" : "El administrado no tiene casilla electrónica" } };
            var u = new Torbeto.Sim.Entidad.Sine.Entity.ExpedienteT01
            {
                numExpediente = t.NumeroTramite, idPersona = p.IdPersona.ToString(), nIdUsuario = personas.IndexOf(p) + 1, sUsuario = p.Email, sMail = p.Email,
                sNombre = p.Nombre, sPaterno = p.ApellidoPaterno, sMaterno = p.ApellidoMaterno, nDNI = p.NumDocViaje, nIdTipoTramite = t.IdTipoTramite,
                sIdDependencia = t.IdDependencia, nIdUsrActual = t.IdUsrActual, nIdProcesoSine = proceso, tieneUsuario = 1, nIdEtapaActual = t.IdEtapaActual
            };
            return new ExpedienteT01Out { resultado = new Resultado { codigo = "00", mensaje = "OK" }, expedienteT01 = u };
        }

        IEnumerable<Notificacion> Notificaciones()
        {
            return db.De(null, "NotificacionSine").Cast<Registro>().Select(f => (Notificacion)f.Campos["Notificacion"]);
        }

        /// <summary>The uploaded file the notice attaches (null when it has none).</summary>
        byte[] Adjunto(Notificacion n)
        {
            if (n == null || n.archivoAdjunto == null) return null;
            return n.archivoAdjunto.Select(x => db.De(null, "ArchivoSine").Cast<Registro>().FirstOrDefault(f => (string)f.Campos["Uuid"] == x.strUuidArchivo))
                .Where(f => f != null).Select(f => (byte[])f.Campos["Contenido"]).FirstOrDefault();
        }

        /// <summary>A notice's parts (Notificacion...: the procedure's notice text), from the same paragraphs.</summary>
        Dictionary<string, object> Cedula(string numeroTramite)
        {
            TramiteInm t = db.De<TramiteInm>().FirstOrDefault(x => (x.NumeroTramite ?? "").Trim() == (numeroTramite ?? "").Trim());
            Dictionary<string, object> p = Parrafo((numeroTramite ?? "").Trim(), t == null ? "" : t.EstadoActual, "CÉDULA DE NOTIFICACIÓN", "");
            string[] partes = ((string)p["sParrafo"]).Split(new[] { "<p>" }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Replace("</p>", "").Replace("<strong>", "").Replace("</strong>", "")).ToArray();
            return new Dictionary<string, object> { { "textohtml", p["sParrafo"] }, { "cabecera", partes[0] }, { "fecha", partes[1] }, { "cuerpo", partes[2] + "\n" + partes[3] },
                { "numdoc", p["nNumeroDoc"].ToString() }, { "sano", p["nAnio"].ToString() }, { "usuario", "" }, { "gerencia", "" } };
        }

        Dictionary<string, object> Parrafo(string numeroTramite, string estado, string documento, string mensaje)
        {
            DocumentoOficial doc = db.De<DocumentoOficial>().LastOrDefault(d => (d.NumeroTramite ?? "").Trim() == numeroTramite);
            int numero, anio;
            if (doc == null || !int.TryParse(doc.NumeroDoc, out numero)) numero = 0;
            if (doc == null || !int.TryParse(doc.Ano, out anio)) anio = DateTime.Now.Year;
            string texto = "<p><strong>" + documento + " N° " + numero + "-" + anio + "</strong></p>"
                + "<p>" + DateTime.Now.ToString("dd/MM/yyyy") + "</p>"
                + "<p>Trámite N° " + numeroTramite + ", estado " + estado + ".</p>"
                + "<p>" + mensaje + "</p>";
            return new Dictionary<string, object> { { "sParrafo", texto }, { "nNumeroDoc", numero }, { "nAnio", anio } };
        }
    }
}
