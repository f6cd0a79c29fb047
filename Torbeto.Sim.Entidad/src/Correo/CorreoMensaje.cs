/*
 * Serializable email message kept in public fields; sender, recipients, subject, body and
 * attachments all stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Torbeto.Sim.Entidad.Correo
{
    [Serializable]
    public class CorreoMensaje
    {
        public string From;
        public string[] ToList;
        public string Subject;
        public string Body;
        public List<CorreoAdjunto> Attachments;
    }
}
