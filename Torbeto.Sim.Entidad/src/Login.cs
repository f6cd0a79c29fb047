/*
 * Serializable bundle of a login's state held as public fields: a Guid, user, session, station and
 * two string dictionaries, none initialized.
 */
using System;
using System.Collections.Generic;
 
namespace  Torbeto.Sim.Entidad
{
        [Serializable]
        public class Login
        {
            public Guid KeyMaestro;
            public Usuario User;
            public Dictionary<String, String> Parametros;
            public Sesion Session;
            public Dictionary<String, String> ProcEfec;
            public Estacion PC;
        }

}
