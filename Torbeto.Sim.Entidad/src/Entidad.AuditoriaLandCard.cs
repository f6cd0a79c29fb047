/*
 * Carries one audit row as seven independent values, each exposed through a get/set property over
 * a private field declared at the top of the class. No constructor is defined, so a new instance
 * starts with zero ids, null strings and DateTime.MinValue for dFechaHora.
 */
using System;

namespace Torbeto.Sim.Entidad
{
    [Serializable]
     public class AuditoriaLandCard
   {
         private int m_nIdAuditoriaLandCard;
         private string m_sIdAccionOpe;
         private DateTime m_dFechaHora;
         private string m_sClavePrimaria;
         /// <summary>
         /// sClavePrimaria and sDataAuditar are plain strings, and nothing here checks their
         /// content or format.
         /// </summary>
         private string m_sDataAuditar;
         private string m_sReferencia;
         private int m_nIdSesion;
       
         public int nIdAuditoriaLandCard
         {
             get { return m_nIdAuditoriaLandCard; }
             set { m_nIdAuditoriaLandCard = value; }
         }


         public string sIdAccionOpe
         {
             get { return m_sIdAccionOpe; }
             set { m_sIdAccionOpe = value; }
         }


         public DateTime dFechaHora
         {
             get { return m_dFechaHora; }
             set { m_dFechaHora = value; }
         }


         public string sClavePrimaria
         {
             get { return m_sClavePrimaria; }
             set { m_sClavePrimaria = value; }
         }


         public string sDataAuditar
         {
             get { return m_sDataAuditar; }
             set { m_sDataAuditar = value; }
         }


         public string sReferencia
         {
             get { return m_sReferencia; }
             set { m_sReferencia = value; }
         }


         public int nIdSesion
         {
             get { return m_nIdSesion; }
             set { m_nIdSesion = value; }
         }

    }
}
