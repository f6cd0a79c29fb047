/*
 * Carries one record of six values: an int key IdAudCamVuelo, the string IdMovMigratorio, and two
 * Ant/Act pairs of string ids, IdItinerario and IdParteDiario. Every property reads and writes its
 * private field directly with no checks, so nothing stops a pair from holding equal or null
 * values.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [System.Serializable]
    public class AudCambioVuelo
    {
        #region Miembros Privados
        /// <summary>
        /// Until set, IdAudCamVuelo reads 0 and each string reads null, since the constructor
        /// assigns nothing.
        /// </summary>
        private int m_IdAudCamVuelo;
        private string m_IdMovMigratorio;
        private string m_IdItinerarioAnt;
        private string m_IdItinerarioAct;
        private string m_IdParteDiarioAnt;
        private string m_IdParteDiarioAct;
        #endregion
        #region Constructores
        public AudCambioVuelo()
        {
        }
        #endregion
        #region Propiedades Publicas

	public int IdAudCamVuelo
	{
		get { return m_IdAudCamVuelo; }
		set { m_IdAudCamVuelo = value; }
	}
	public string IdMovMigratorio
	{
		get { return m_IdMovMigratorio; }
		set { m_IdMovMigratorio = value; }
	}
	public string IdItinerarioAnt
	{
		get { return m_IdItinerarioAnt; }
		set { m_IdItinerarioAnt = value; }
	}
	public string IdItinerarioAct
	{
		get { return m_IdItinerarioAct; }
		set { m_IdItinerarioAct = value; }
	}
	public string IdParteDiarioAnt
	{
		get { return m_IdParteDiarioAnt; }
		set { m_IdParteDiarioAnt = value; }
	}
	public string IdParteDiarioAct
	{
		get { return m_IdParteDiarioAct; }
		set { m_IdParteDiarioAct = value; }
	}

        #endregion
    }
}
