/*
 * Carries an image as a raw byte array, along with identifiers, two flags, a type string and a
 * DataRowState marker. It can also hold a list of further ImagenTitulo instances through Imagenes.
 * Getters return the stored references themselves, so callers share the array and the list rather
 * than receiving copies.
 */
using System.Data;
using System.Collections.Generic;
using System;

namespace Torbeto.Sim.Entidad
{
	[Serializable()]
	public class ImagenTitulo
	{
		private int m_IdImagen;
		private string m_NumeroTitulo;
		private string m_NumeroTramite;
		private byte[] m_Imagen;
		private bool m_Ultimo;
		private bool m_Activo;
		private string m_TipoImagen;
		/// <summary>
		/// default(DataRowState) is 0, which matches none of the enum's named members. Estado
		/// therefore holds an unnamed value until it is set.
		/// </summary>
		private DataRowState m_Estado;

		public ImagenTitulo()
		{
		}
		/// <summary>
		/// Keeps the caller's array reference, not a copy, so later writes to that array are
		/// visible through Imagen.
		/// </summary>
		public ImagenTitulo(byte[] m_Imagen)
		{
            this.m_Imagen = m_Imagen;
		}

		/// <summary>
		/// Null until set; each element is itself an ImagenTitulo, so lists can nest to any depth.
		/// </summary>
		private List<ImagenTitulo> m_Imagenes;

		public List<ImagenTitulo> Imagenes
		{
			set
			{
				m_Imagenes = value;
			}
			get
			{
				return m_Imagenes;
			}
		}
		public int IdImagen
		{
			set
			{
				m_IdImagen = value;
			}
			get
			{
				return m_IdImagen;
			}
		}
		public byte[] Imagen
		{
			set
			{
				m_Imagen = value;
			}
			get
			{
				return m_Imagen;
			}
		}
		public bool Ultimo
		{
			set
			{
				m_Ultimo = value;
			}
			get
			{
				return m_Ultimo;
			}
		}
		public bool Activo
		{
			set
			{
				m_Activo = value;
			}
			get
			{
				return m_Activo;
			}
		}
		public string TipoImagen
		{
			set
			{
				m_TipoImagen = value;
			}
			get
			{
				return m_TipoImagen;
			}
		}
		public string NumeroTitulo
		{
			set
			{
				m_NumeroTitulo = value;
			}
			get
			{
				return m_NumeroTitulo;
			}
		}
		public string NumeroTramite
		{
			set
			{
				m_NumeroTramite = value;
			}
			get
			{
				return m_NumeroTramite;
			}
		}
		public DataRowState Estado
		{
			set
			{
				m_Estado = value;
			}
			get
			{
				return m_Estado;
			}
		}
	}
}
