/*
 * Serializable holder for an email attachment's identifier, content bytes and content-type media
 * type and name, all set directly as public fields.
 */
using System;

namespace Torbeto.Sim.Entidad.Correo
{
	[Serializable()]
	public class CorreoAdjunto
	{
		public string IdContenido;
		public byte[] Contenido;

		public string ContentTypeMediaType;

		public string ContentTypeName;

		public CorreoAdjunto()
		{
		}
	}
}
