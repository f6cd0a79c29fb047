/*
 * Builds the payment grid of a procedure from payment templates and from the payments already
 * stored for it. CargarPagos picks a template list by procedure type and dates, then turns each
 * template into a Pagos row. Each row is filtered by residence type against tipoCalidad, priced
 * from the template or the fine days, and overlaid with a stored payment, NNNNNN markers or an
 * exemption. It then goes into m_listaPagos, which is bound to PagosBindingSource at the end.
 * Loading also writes to the server: most shown templates that are not initial payments are
 * registered through RegistrarTipoPagoAsociado.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Torbeto.Sim.Entidad;
using Torbeto.Sim.Seguridad;
using Torbeto.Sim.Interfaz.Comun;

namespace Torbeto.Sim.Interfaz.Inm.UserControls
{
    public partial class UserPagos : UserControl
    {
        /// <summary>
        /// tipoCalidad is compared with the templates' TipoResidencia letters "T", "R" and "I" and
        /// picks the per-day rate for M003. multa and _diasMulta act only on the M003, M002 and
        /// M005 templates. A null tramiteInm fails no later than the TramiteBuscarPorTramite call
        /// and ends in the catch, like every other error of the method. A call made twice registers
        /// the associated payment types twice.
        /// </summary>
        public void CargarPagos(
         Torbeto.Sim.Entidad.TramiteInm tramiteInm,
         string tipoCalidad, bool multa, int _diasMulta)
        {
            try
            {
                // this.tramiteInm is read again inside the loop by the 5501, 5510 and
                // LeerExoDerPagTram lookups, so it must be set before the loop; it is the same
                // object as the parameter.
                this.tramiteInm = tramiteInm;
                this.ImprimirTramiteInm = new TramiteInm();
                // ImprimirTramiteInm ends up as the same reference as tramiteInm, so later changes
                // made to that procedure object are visible through it.
                this.ImprimirTramiteInm = tramiteInm;
                // The template branch below follows tipoTramite, which is taken from
                // tipoTramiteInm rather than from the tramiteInm argument, while the per-payment
                // rules further down test tramiteInm.IdTipoTramite; the two can disagree.
                this.tipoTramite = (int)tipoTramiteInm;
                // Inside the method, tipoCalidad names the parameter, which shadows this field and
                // holds the same value.
                this.tipoCalidad = tipoCalidad;
                // The fine rules in the loop read this field, not _diasMulta, so the value passed
                // in replaces any count left by an earlier load.
                diasMulta = _diasMulta;

                // Subscribers are notified before any remote lookup, so they run even when loading
                // later fails.
                OnPagosCargado(tramiteInm, this.tipoTramite, this.tipoCalidad, multa, diasMulta);

                // Index 0 throws when the search returns an empty list; the exception goes to the
                // catch at the end.
                Torbeto.Sim.Entidad.Tramite mTramite = Comun.Globales.ServicioRemoto.TramiteBuscarPorTramite(tramiteInm.NumeroTramite)[0];

                // Template lookups by date use this date of the generic Tramite record. The
                // finished-procedure rule in the last selection branch compares
                // tramiteInm.FechaHora instead, and the two values need not be equal.
                DateTime _mFechaTramite = mTramite.FechaHora;
                // The list is recreated on every call, so payments from a previous procedure never
                // remain in the grid.
                m_listaPagos = new List<Pagos>();
                ExpedienteRevisor mExpRevisor = new ExpedienteRevisor();
                // The reviewer file is read for every procedure type. Its nIdCalidad is used by
                // the CAM_CALMIG and SOL_VISA template lookups and by the calidad rule of the
                // EXPEDICION_CE path, so a null file throws only when one of those runs.
                mExpRevisor = Comun.Globales.ServicioRemoto.ExpedienteListarRevisorLeer(tramiteInm.NumeroTramite);
                this.m_expediente = null;
                // m_expediente keeps this reviewer file after the call, and the EXPEDICION_CE
                // calidad rule reads it through the field.
                this.m_expediente = mExpRevisor;


                /**************** OBTENER LA FECHASTRAMITE EN ACUERDO A LA FECHA******************/
                DateTime fechavisacorte = Convert.ToDateTime(Comun.Globales.ServicioRemoto.ParametroLeerUnParam("FECHA_VISA_CORTE_PAGO"));
                /**************** OBTENER LA FECHASTRAMITE EN ACUERDO A LA FECHA******************/
                List<PagoTramitePlantilla> mListaPagoTramitePlantillaInm = new List<PagoTramitePlantilla>();


                // Template selection tests the tipoTramite field, not tramiteInm.IdTipoTramite.
                // CAM_CALMIG templates depend on the procedure type, the Tramite date and the
                // reviewer file's calidad id.
                if (tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                {
                    mListaPagoTramitePlantillaInm = Comun.Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFechaCalidad(tipoTramite, _mFechaTramite, mExpRevisor.nIdCalidad);

                }
                else if (tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA && _mFechaTramite.Date >= fechavisacorte.Date)
                {
                    // SOL_VISA procedures dated before the cutoff skip this branch and reach the
                    // final else. There, their template comes from the first stored payment's type
                    // as of FechaCambNT.
                    mListaPagoTramitePlantillaInm = Comun.Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFechaCalidad(tipoTramite, _mFechaTramite, mExpRevisor.nIdCalidad);
                }
                else if (tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES)
                {
                    // PRO_RES, MODDAT_SINDOC_RCE, MODDAT_CONDOC_RCE and EXPEDICION_CE pass only
                    // the type and the procedure date. No calidad is sent, so residence filtering
                    // for these types happens in the loop through TipoResidencia.
                    mListaPagoTramitePlantillaInm = Comun.Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFecha(tipoTramite, _mFechaTramite);
                }
                else if (tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_SINDOC_RCE)
                {
                    mListaPagoTramitePlantillaInm = Comun.Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFecha(tipoTramite, _mFechaTramite);
                }
                else if (tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.REG_MIGRA_EX)
                {
                    // Type 113 takes its single template from the payment type of the first
                    // recorded payment, so it throws when no payment exists yet.
                    List<Pagos> ListPagosTemp1 = Comun.Globales.ServicioRemoto.PagosBuscarPorTramite(tramiteInm.NumeroTramite);
                    // Only the first stored payment's IdTipoPago is used, and the template is read
                    // without a date. Other stored payments of the procedure add no template.
                    mListaPagoTramitePlantillaInm.Add(Comun.Globales.ServicioRemoto.PagoTramitePlantillaLeer(tipoTramite, ListPagosTemp1[0].IdTipoPago));

                }
                else if (tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_CONDOC_RCE)
                {
                    mListaPagoTramitePlantillaInm = Comun.Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFecha(tipoTramite, _mFechaTramite);
                }
                else if (tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                {
                    // The loop builds EXPEDICION_CE rows in their own path, so these templates get
                    // none of the fine, fallback or M006 handling of the general path.
                    mListaPagoTramitePlantillaInm = Comun.Globales.ServicioRemoto.PagoTramitePlantillaBuscarPorTipoTramiteFecha(tipoTramite, _mFechaTramite);
                }
                else if (tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CPP || tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CPTP)//300568266
                {
                    // Types 64, 122 and 95 always load the 1016 template as of FechaCambNT,
                    // regardless of the procedure date.
                    mListaPagoTramitePlantillaInm.Add(Comun.Globales.ServicioRemoto.PagoTramitePlantillaFechaLeer(tipoTramite, "1016", FechaCambNT.Date));
                }
                else
                {

                    // Throws if the procedure has no recorded payments, because every path in this
                    // branch reads element 0; the catch below then reports the error and the grid
                    // is left as it was.
                    List<Pagos> ListPagosTemp = Comun.Globales.ServicioRemoto.PagosBuscarPorTramite(tramiteInm.NumeroTramite);
                    if (tramiteInm.Culminado)
                    {
                        // A finished procedure registered before FechaCambNT is priced with the
                        // template in force on its own date; everything else is priced as of
                        // FechaCambNT.
                        if (tramiteInm.FechaHora < FechaCambNT.Date)
                        {
                            // The comparison sets tramiteInm.FechaHora, time included, against
                            // midnight of FechaCambNT, so a procedure stamped during that day does
                            // not count as earlier.
                            mListaPagoTramitePlantillaInm.Add(Comun.Globales.ServicioRemoto.PagoTramitePlantillaFechaLeer(tipoTramite, ListPagosTemp[0].IdTipoPago, tramiteInm.FechaHora));
                        }
                        else
                        {
                            mListaPagoTramitePlantillaInm.Add(Comun.Globales.ServicioRemoto.PagoTramitePlantillaFechaLeer(tipoTramite, ListPagosTemp[0].IdTipoPago, FechaCambNT.Date));
                        }
                    }
                    else
                    {
                        mListaPagoTramitePlantillaInm.Add(Comun.Globales.ServicioRemoto.PagoTramitePlantillaFechaLeer(tipoTramite, ListPagosTemp[0].IdTipoPago, FechaCambNT.Date));
                    }

                    //Agregar Estampilla Digital al Pago o solo Estampilla Manual 
                    //SOLO PARA REGISTAR RESIDENCIA
                    //Si en Base de Datos el Pago del Tipo Residencia esta no activo se Agrega al Valor encontrado en BD           
                    if (ListPagosTemp[0].IdTipoPago == "5517" && ListPagosTemp[0].Fecha > FechaCambNT.Date && tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE)
                    {
                        mListaPagoTramitePlantillaInm.Add(Comun.Globales.ServicioRemoto.PagoTramitePlantillaLeer(tipoTramite, ListPagosTemp[0].IdTipoPago));
                    }
                    // For these pairs of payment type and procedure type, a first payment dated
                    // before FechaCambNT also brings in the template without a date, so the list
                    // can hold two templates for the same IdTipoPago.
                    if ((ListPagosTemp[0].IdTipoPago == "5521" && ListPagosTemp[0].Fecha < FechaCambNT.Date && tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAN_RESSALDEF)||
                        (ListPagosTemp[0].IdTipoPago == "5522" && ListPagosTemp[0].Fecha < FechaCambNT.Date && tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.TRAS_SELLOS)||
                        (ListPagosTemp[0].IdTipoPago == "5517" && ListPagosTemp[0].Fecha < FechaCambNT.Date && tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE)||
                        (ListPagosTemp[0].IdTipoPago == "5503" && ListPagosTemp[0].Fecha < FechaCambNT.Date && tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.SOL_VISA)||
                        (ListPagosTemp[0].IdTipoPago == "5520") && ListPagosTemp[0].Fecha < FechaCambNT.Date && tipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.MODDAT_RCE)
                    {
                        // The 5520 clause closes its parenthesis after the first test. Because &&
                        // binds tighter than ||, it still groups as payment type, date and
                        // procedure type, like the other clauses. The date test is strict, so a
                        // first payment dated exactly at FechaCambNT.Date does not qualify.
                        mListaPagoTramitePlantillaInm.Add(Comun.Globales.ServicioRemoto.PagoTramitePlantillaLeer(tipoTramite, ListPagosTemp[0].IdTipoPago));
                    }
                }


                // Templates are handled in list order, which is the order of the rows in the grid.
                // One path below can end the loop early; the binding and the warning after the
                // loop still run in that case.
                foreach (PagoTramitePlantilla mPagoTramitePlantilla in mListaPagoTramitePlantillaInm)
                {
                    // Template reads may return null, for example when no template matches the
                    // payment type and date; such entries are skipped rather than producing an
                    // empty row.
                    if (mPagoTramitePlantilla != null)
                    {
                        // Combined effect of the four switches: "G" templates always show, and
                        // "T", "R" and "I" show only when tipoCalidad is the same letter. Any
                        // other or null TipoResidencia never shows. For example, an "R" template
                        // with tipoCalidad "T" gets no row and no registration, because everything
                        // below is inside if (mostrar).
                        bool mostrar = false;
                        //OBTENER TODOS LOS PAGOS DE LA PANTILLA DEPENDIENDO DE LA CALIDAD
                        switch (mPagoTramitePlantilla.TipoResidencia)
                        {
                            case "G":
                                mostrar = true;
                                break;
                        }

                        switch (mPagoTramitePlantilla.TipoResidencia)
                        {
                            case "T":
                                // The comparison is exact and case-sensitive, so a tipoCalidad of
                                // "t" matches no template.
                                if (tipoCalidad == "T")
                                    mostrar = true;
                                break;
                        }

                        switch (mPagoTramitePlantilla.TipoResidencia)
                        {
                            case "R":

                                if (tipoCalidad == "R")
                                    mostrar = true;
                                break;
                        }

                        switch (mPagoTramitePlantilla.TipoResidencia)
                        {
                            case "I":

                                if (tipoCalidad == "I")
                                    mostrar = true;
                                break;
                        }

                        // The result is not used below; the call still costs a remote round trip
                        // for every template.
                        var mtipoPago = Comun.Globales.ServicioRemoto.TipoPagoLeer(mPagoTramitePlantilla.IdTipoPago);
                        //FIX si el pago es estampilla o adicinal no debe aparecer en solicitud inmugrafiza
                        if (mPagoTramitePlantilla.IdTipoPago == "M001" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG)
                        {
                            // This rule tests tramiteInm.IdTipoTramite, not the tipoTramite field
                            // that chose the template list. It applies in every path, because it
                            // runs before the path is chosen.
                            mostrar = false;
                        }

                        if (mostrar)
                        {
                            // Types 62 and 118 are built by the branches further down; every other
                            // type uses this general path.
                            if (tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && tramiteInm.IdTipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                            {
                                // The row starts from the template's type, description,
                                // initial-payment flag and procedure type. The later steps set
                                // amount, receipt data and currency in a fixed order, and each
                                // step overwrites what earlier ones set.
                                Pagos mpago = new Pagos();
                                mpago.IdTipoPago = mPagoTramitePlantilla.IdTipoPago;
                                mpago.DescPago = mPagoTramitePlantilla.DescTipoPago;
                                mpago.PagoInicial = mPagoTramitePlantilla.PagoInicial;
                                // The template's procedure type is the one later sent to
                                // RegistrarTipoPagoAsociado.
                                mpago.IdTipoTramite = mPagoTramitePlantilla.IdTipoTramite;

                                // Ordinary payment types take the template amount; M003, M002 and
                                // M005 are fines whose amount is computed from the days of
                                // overstay instead.
                                if (
                                    mPagoTramitePlantilla.IdTipoPago != "M003"
                                    && mPagoTramitePlantilla.IdTipoPago != "M002"
                                    && mPagoTramitePlantilla.IdTipoPago != "M005")
                                {
                                    mpago.Importe = mPagoTramitePlantilla.Importe;
                                }
                                else if (mPagoTramitePlantilla.IdTipoPago == "M003")
                                {
                                    //IDTIPOPAGO TEMPORAL PARA COLOCAR EN LOS PAGOS DE MULTA

                                    if (multa)
                                    {
                                        if (tipoCalidad == "R")
                                        {
                                            // Fine rate per day depends on calidad: for example 10
                                            // days gives 150 for R and 200 for I. For any other
                                            // calidad Importe is not set here and keeps its
                                            // default.
                                            mpago.Importe = Convert.ToDecimal(diasMulta * 15);
                                        }
                                        else if (tipoCalidad == "I")
                                        {
                                            // For calidad "I" and 7 days, the amount is 7 × 20 =
                                            // 140. The product is computed as int and then
                                            // converted to decimal.
                                            mpago.Importe = Convert.ToDecimal(diasMulta * 20);
                                        }

                                        // With days of fine the receipt fields are emptied so the
                                        // user must enter them; with zero days the row is marked
                                        // with the NNNNNN receipt, which the flag computed later
                                        // reports as manual.
                                        if (diasMulta != 0)
                                        {
                                            // Any non-zero count takes this branch, negative
                                            // counts included, and those give a negative amount:
                                            // -2 days with "R" is -30. CodVoucher is not touched
                                            // here.
                                            mpago.NroRecibo = "";
                                            mpago.CodVerificacion = "";
                                            // FechaActual is a remote call, made again for every
                                            // row that needs today's date; only its date part is
                                            // kept.
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        else if (diasMulta == 0)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    else if (!multa)
                                    {
                                        // Without multa the count is ignored: even with days, no
                                        // amount is computed, and the row gets the markers dated
                                        // today.
                                        mpago.NroRecibo = "NNNNNN";
                                        mpago.CodVerificacion = "NNNNNN";
                                        mpago.CodVoucher = "NNNNNN";
                                        mpago.NumTarjetaPOS = "NNNNNN";
                                        mpago.TipoDeposito = "";
                                        mpago.NombreTarjeta = "";
                                        mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                    }
                                }
                                else if (mPagoTramitePlantilla.IdTipoPago == "M002" || mPagoTramitePlantilla.IdTipoPago == "M005")
                                {
                                    if (multa)
                                    {
                                        // M002 and M005 use a flat rate of 50 per day for every
                                        // calidad, for example 4 days gives 200.
                                        mpago.Importe = Convert.ToDecimal(diasMulta * 50);
                                        // With 0 days the amount is 0 × 50 = 0 and the markers
                                        // below apply. With 3 days it is 150, and the receipt
                                        // fields are emptied instead.
                                        if (diasMulta != 0)
                                        {
                                            mpago.NroRecibo = "";
                                            mpago.CodVerificacion = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        else if (diasMulta == 0)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    else if (!multa)
                                    {
                                        mpago.NroRecibo = "NNNNNN";
                                        mpago.CodVerificacion = "NNNNNN";
                                        mpago.CodVoucher = "NNNNNN";
                                        mpago.NumTarjetaPOS = "NNNNNN";
                                        mpago.TipoDeposito = "";
                                        mpago.NombreTarjeta = "";
                                        mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                    }
                                }
                                //Caso Especial Revisión de Expediente
                                //Si desea regularizar y en la Plantilla ya hay un pago inicial = 5505(Material)
                                //Se coloca una estampilla manual por defecto
                                if (mPagoTramitePlantilla.IdTipoPago == "5505" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                                {
                                    string lTipoMotivoCambio = TramiteMotivo(tramiteInm.IdPersona);
                                    if (lTipoMotivoCambio == "L")
                                    {
                                        mpago.NroRecibo = "NNNNNN";
                                        mpago.CodVerificacion = "NNNNNN";
                                        mpago.CodVoucher = "NNNNNN";
                                        mpago.NumTarjetaPOS = "NNNNNN";
                                        mpago.TipoDeposito = "";
                                        mpago.NombreTarjeta = "";
                                        mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                    }
                                }
                                if (mPagoTramitePlantilla.IdTipoPago == "5506" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                                {
                                    string lTipoMotivoCambio = TramiteMotivo(tramiteInm.IdPersona);
                                    if (lTipoMotivoCambio == "L")
                                    {
                                        mpago.NroRecibo = "NNNNNN";
                                        mpago.CodVerificacion = "NNNNNN";
                                        mpago.CodVoucher = "NNNNNN";
                                        mpago.NumTarjetaPOS = "NNNNNN";
                                        mpago.TipoDeposito = "";
                                        mpago.NombreTarjeta = "";
                                        mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                    }
                                }
                                //Fin Caso Especial

                                mpago.IdMoneda = mPagoTramitePlantilla.IdMoneda;
                                // Every row built in this path is flagged Added, including rows
                                // later filled from a stored payment.
                                mpago.Estado = System.Data.DataRowState.Added;

                                //BUSCAR PAGOS EN BD PARA VALIDAR  NRORECIBO, FECHA, CODVERIF Y ETC
                                if (mPagoTramitePlantilla.IdTipoPago != "M006")
                                {
                                    // PagosLeer gives one stored payment for the procedure and the
                                    // template's payment type. Null means none is stored, which
                                    // opens the fallbacks and the marker rules below.
                                    Pagos pago = Comun.Globales.ServicioRemoto.PagosLeer(tramiteInm.NumeroTramite, mPagoTramitePlantilla.IdTipoPago);
                                    // For type 57 registered after FechaCambNT with no payment
                                    // under the template type, the receipt recorded under 5501 is
                                    // used instead.
                                    if (pago == null && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PRO_RES && tramiteInm.FechaHoraReg > FechaCambNT.Date)
                                    {
                                        // This fallback is tried for each template that lacks its
                                        // own payment. Several rows can therefore show the same
                                        // 5501 receipt and amount, while each keeps its template's
                                        // IdTipoPago. The test uses FechaHoraReg, not FechaHora.
                                        pago = Comun.Globales.ServicioRemoto.PagosLeer(this.tramiteInm.NumeroTramite, "5501");
                                    }
                                    else if (pago == null && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.CAM_CALMIG && tramiteInm.FechaHoraReg > FechaCambNT.Date)
                                    {
                                        // The lookup is tried for each template without its own
                                        // payment until a 5510 payment is found. If none exists,
                                        // pago stays null and the template goes on through the
                                        // usual steps.
                                        pago = Comun.Globales.ServicioRemoto.PagosLeer(this.tramiteInm.NumeroTramite, "5510");
                                        if (pago != null)
                                        {
                                            // A 5510 payment found here is copied and the row is
                                            // added at once, without the exemption check that the
                                            // other rows receive.
                                            mpago.NumeroTramite = pago.NumeroTramite;
                                            // NroRecibo is trimmed because stored receipt numbers
                                            // may carry padding; later comparisons against NNNNNN
                                            // need the exact text.
                                            mpago.NroRecibo = pago.NroRecibo.ToString().Trim();
                                            mpago.Fecha = pago.Fecha;
                                            mpago.Importe = pago.Importe;
                                            mpago.CodVerificacion = pago.CodVerificacion;
                                            mpago.IdPagoTramite = pago.IdPagoTramite;
                                            mpago.CodVoucher = pago.CodVoucher;
                                            mpago.NumTarjetaPOS = pago.NumTarjetaPOS;
                                            mpago.TipoDeposito = pago.TipoDeposito;
                                            mpago.NombreTarjeta = pago.NombreTarjeta;
                                            m_listaPagos.Add(mpago);
                                            // After the 5510 row, every stored 1103 payment is
                                            // appended as its own row. Each takes type,
                                            // description, currency and procedure type from the
                                            // stored payment rather than from a template.
                                            List<Pagos> pagosPlantilla = Comun.Globales.ServicioRemoto.PagosBuscarPorTramiteTipoPago(tramiteInm.NumeroTramite, "1103");
                                            if (pagosPlantilla.Count > 0)
                                            {
                                                foreach (Pagos pag in pagosPlantilla)
                                                {
                                                    Pagos mpagoPlantilla = new Pagos();
                                                    mpagoPlantilla.IdTipoPago = pag.IdTipoPago;
                                                    mpagoPlantilla.DescPago = pag.DescPago;
                                                    mpagoPlantilla.IdMoneda = pag.IdMoneda;
                                                    mpagoPlantilla.IdTipoTramite = pag.IdTipoTramite;
                                                    mpagoPlantilla.NumeroTramite = pag.NumeroTramite;
                                                    mpagoPlantilla.NroRecibo = pag.NroRecibo.ToString().Trim();
                                                    mpagoPlantilla.Fecha = pag.Fecha;
                                                    mpagoPlantilla.Importe = pag.Importe;
                                                    mpagoPlantilla.CodVerificacion = pag.CodVerificacion;
                                                    mpagoPlantilla.IdPagoTramite = pag.IdPagoTramite;
                                                    mpagoPlantilla.CodVoucher = pag.CodVoucher;
                                                    mpagoPlantilla.NumTarjetaPOS = pag.NumTarjetaPOS;
                                                    mpagoPlantilla.TipoDeposito = pag.TipoDeposito;
                                                    mpagoPlantilla.NombreTarjeta = pag.NombreTarjeta;
                                                    // These copies get no Estado and no PagoInicial from
                                                    // this code, unlike the rows built from a template.
                                                    m_listaPagos.Add(mpagoPlantilla);
                                                }
                                            }
                                            // This break leaves the whole foreach over templates,
                                            // not just this branch, so once the 5510 receipt is
                                            // found for a type 58 procedure no later template is
                                            // processed and nothing further is registered as an
                                            // associated payment type for this call.
                                            break;
                                        }
                                    }
                                    // A stored payment overrides everything computed above,
                                    // including the fine amount and the NNNNNN markers.
                                    if (pago != null)
                                    {
                                        // The row keeps the template's IdTipoPago, description and
                                        // currency. Only receipt, amount, date, ids and card data
                                        // come from the stored payment.
                                        mpago.NumeroTramite = pago.NumeroTramite;
                                        mpago.NroRecibo = pago.NroRecibo.ToString().Trim();
                                        mpago.Fecha = pago.Fecha;
                                        mpago.Importe = pago.Importe;
                                        mpago.CodVerificacion = pago.CodVerificacion;
                                        mpago.IdPagoTramite = pago.IdPagoTramite;
                                        mpago.CodVoucher = pago.CodVoucher;
                                        mpago.NumTarjetaPOS = pago.NumTarjetaPOS;
                                        mpago.TipoDeposito = pago.TipoDeposito;
                                        mpago.NombreTarjeta = pago.NombreTarjeta;
                                    }

                                    //300568266
                                    if (mPagoTramitePlantilla.IdTipoPago == "5566" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_DE_TIERRA)
                                    {
                                        // Nothing in this method makes these three controls
                                        // visible again, so they stay hidden for later loads into
                                        // the same control.
                                        chkSeleccionar.Visible = false;
                                        this.cmdFichaPagos.Visible = false;
                                        this.cmdBuscarPagos.Visible = false;
                                    }
                                    
                                    // Without a stored payment, these type and procedure pairs are
                                    // filled with NNNNNN so the row counts as manual instead of
                                    // waiting for a receipt.
                                    if (pago == null)
                                    {
                                        //Buscar Estampilla Digital y Crear Valores no Encontrados en Consulta
                                        if (mPagoTramitePlantilla.IdTipoPago == "5523" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE)
                                        {
                                            // These marker rules run only when nothing is stored,
                                            // and a later exemption can still replace their date
                                            // and amount.
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        if (mPagoTramitePlantilla.IdTipoPago == "5572" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN)
                                        {
                                            // Each rule ties one payment type to one procedure
                                            // type, so 5572 under any procedure type other than
                                            // PER_TEM_PER_VEN gets no marker.
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        if (mPagoTramitePlantilla.IdTipoPago == "5573" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_EHP)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        if (mPagoTramitePlantilla.IdTipoPago == "1016")
                                        {
                                            if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CE || tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CPP || tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.DUP_CPTP)
                                            {
                                                // This rule pairs with the template selection for
                                                // DUP_CE, DUP_CPP and DUP_CPTP, which always loads
                                                // 1016. An unpaid duplicate therefore shows a marked
                                                // row dated today.
                                                mpago.NroRecibo = "NNNNNN";
                                                mpago.CodVerificacion = "NNNNNN";
                                                mpago.CodVoucher = "NNNNNN";
                                                mpago.NumTarjetaPOS = "NNNNNN";
                                                mpago.TipoDeposito = "";
                                                mpago.NombreTarjeta = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;

                                            }
                                        }//300568266
                                    }
                                }


                                //Consultar en EXONERACIONES, PARA VALIDAR EXONERACION, DROPEAR EL PAGOS DESPUES 
                                Exoneracion mExoneracion = Comun.Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(
                                    tramiteInm.NumeroTramite,
                                    mpago.IdTipoPago
                                );

                                // Procedure type 65 ignores exemptions here, so its rows keep the
                                // stored or template values.
                                if (tipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE && mExoneracion != null)
                                {

                                    // The exemption is checked after the stored payment is copied,
                                    // so it replaces that receipt, date, currency and amount with
                                    // its own. The check tests the tipoTramite field.
                                    mpago.NroRecibo = "NNNNNN";
                                    mpago.Fecha = mExoneracion.FechaHora.Date;
                                    mpago.IdMoneda = mExoneracion.IdMoneda;
                                    // Example: a template amount of 100 with an exemption whose
                                    // Monto is 0 ends as 0 with markers, and a non-initial row
                                    // registers with manual "1".
                                    mpago.Importe = mExoneracion.Monto;
                                    mpago.CodVerificacion = "NNNNNN";
                                    mpago.CodVoucher = "NNNNNN";
                                    mpago.NumTarjetaPOS = "NNNNNN";
                                    mpago.TipoDeposito = "";
                                    mpago.NombreTarjeta = "";
                                }// fin mExoneracion
                                // M006 adds one row per stored payment of that type and never adds
                                // mpago itself; with no stored payments nothing is shown for M006.
                                if (mPagoTramitePlantilla.IdTipoPago == "M006")
                                {
                                    // For M006, the exemption above and the registration below
                                    // still act on mpago, although mpago itself is never added to
                                    // the grid.
                                    List<Pagos> pagosPlantilla = new List<Pagos>();
                                    pagosPlantilla = Comun.Globales.ServicioRemoto.PagosBuscarPorTramiteTipoPago(tramiteInm.NumeroTramite, mPagoTramitePlantilla.IdTipoPago);
                                    foreach (Pagos pag in pagosPlantilla)
                                    {
                                        Pagos mpagoPlantilla = new Pagos();
                                        // The copies keep the M006 template's description,
                                        // initial-payment flag and procedure type, and take
                                        // receipt, amount, date and card data from each stored
                                        // payment. With three stored M006 payments, the grid gets
                                        // three rows.
                                        mpagoPlantilla.IdTipoPago = mPagoTramitePlantilla.IdTipoPago;
                                        mpagoPlantilla.DescPago = mPagoTramitePlantilla.DescTipoPago;
                                        mpagoPlantilla.PagoInicial = mPagoTramitePlantilla.PagoInicial;
                                        mpagoPlantilla.IdTipoTramite = mPagoTramitePlantilla.IdTipoTramite;
                                        mpagoPlantilla.NumeroTramite = pag.NumeroTramite;
                                        mpagoPlantilla.NroRecibo = pag.NroRecibo.ToString().Trim();
                                        mpagoPlantilla.Fecha = pag.Fecha;
                                        mpagoPlantilla.Importe = pag.Importe;
                                        mpagoPlantilla.CodVerificacion = pag.CodVerificacion;
                                        mpagoPlantilla.IdPagoTramite = pag.IdPagoTramite;
                                        mpagoPlantilla.CodVoucher = pag.CodVoucher;
                                        mpagoPlantilla.NumTarjetaPOS = pag.NumTarjetaPOS;
                                        mpagoPlantilla.TipoDeposito = pag.TipoDeposito;
                                        mpagoPlantilla.NombreTarjeta = pag.NombreTarjeta;
                                        m_listaPagos.Add(mpagoPlantilla);
                                    }
                                }
                                else
                                {
                                    // Every other shown template adds exactly one row in this
                                    // path, even without a stored receipt.
                                    m_listaPagos.Add(mpago);
                                }
                                //MIENTRAS SEA NO AFECTE A TODOS LAS SOLICITUDES QUE AHORA GUARDAN LOS PAGOS EN TIPOPAGOASOCIADOS
                                if (!mpago.PagoInicial)
                                {
                                    // The ternary applies to the whole || test: "1" when NroRecibo
                                    // or CodVoucher is exactly "NNNNNN", otherwise "0". A stored
                                    // receipt "12345" with an ordinary voucher gives "0".
                                    // Registration sends the template's procedure type and the
                                    // final mpago amount, and it runs again on every load.
                                    string manual = mpago.NroRecibo == "NNNNNN" || mpago.CodVoucher == "NNNNNN" ? "1" : "0";
                                    Comun.Globales.ServicioRemoto.RegistrarTipoPagoAsociado(mpago.IdTipoTramite,
                                        mpago.IdTipoPago, tramiteInm.NumeroTramite.ToString(), mpago.IdMoneda,
                                        mpago.Importe, manual);
                                }
                            }

                            else if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                            {
                                // For type 118 only the 1019 template produces a row; the other
                                // templates of the list are dropped silently.
                                if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE && mPagoTramitePlantilla.IdTipoPago == "1019")
                                {
                                    // In this path, type, description, flag, procedure type and
                                    // currency come from the template. There are no fine rules and
                                    // no missing-payment rules.
                                    Pagos mpago = new Pagos();
                                    mpago.IdTipoPago = mPagoTramitePlantilla.IdTipoPago;
                                    mpago.DescPago = mPagoTramitePlantilla.DescTipoPago;
                                    mpago.PagoInicial = mPagoTramitePlantilla.PagoInicial;
                                    mpago.IdTipoTramite = mPagoTramitePlantilla.IdTipoTramite;
                                    mpago.IdMoneda = mPagoTramitePlantilla.IdMoneda;
                                    mpago.Estado = System.Data.DataRowState.Added;

                                    //BUSCAR PAGOS EN BD PARA VALIDAR  NRORECIBO, FECHA, CODVERIF Y ETC
                                    Pagos pago = Comun.Globales.ServicioRemoto.PagosLeer(tramiteInm.NumeroTramite, mPagoTramitePlantilla.IdTipoPago);
                                    // A stored 1019 payment supplies the receipt data, and the
                                    // exemption and calidad rules that follow can still overwrite
                                    // it.
                                    if (pago != null)
                                    {
                                        mpago.NumeroTramite = pago.NumeroTramite;
                                        mpago.NroRecibo = pago.NroRecibo.ToString().Trim();
                                        mpago.Fecha = pago.Fecha;
                                        mpago.Importe = pago.Importe;
                                        mpago.CodVerificacion = pago.CodVerificacion;
                                        mpago.IdPagoTramite = pago.IdPagoTramite;
                                        mpago.CodVoucher = pago.CodVoucher;
                                        mpago.NumTarjetaPOS = pago.NumTarjetaPOS;
                                        mpago.TipoDeposito = pago.TipoDeposito;
                                        mpago.NombreTarjeta = pago.NombreTarjeta;

                                    }
                                    // For 118 the exemption comes from LeerExoDerPagTram, which
                                    // looks up by procedure only; when found it replaces the
                                    // receipt data but keeps the amount and currency already set.
                                    m_exoderpagtram5 = null;
                                    // The field is cleared before the read, so if
                                    // LeerExoDerPagTram throws, it is left null rather than
                                    // holding an earlier procedure's result. After a normal call,
                                    // it keeps this procedure's result.
                                    m_exoderpagtram5 = Comun.Globales.ServicioRemoto.LeerExoDerPagTram(this.tramiteInm.NumeroTramite);
                                    if (m_exoderpagtram5 != null)//Tiene el Pago Exonerado
                                    {
                                        mpago.NroRecibo = "NNNNNN";
                                        mpago.Fecha = m_exoderpagtram5.dFechaDoc;
                                        mpago.CodVerificacion = "NNNNNN";
                                        mpago.CodVoucher = "NNNNNN";
                                        mpago.NumTarjetaPOS = "NNNNNN";
                                        mpago.TipoDeposito = "";
                                        mpago.NombreTarjeta = "";

                                    }
                                    // These three calidad ids of the reviewer file are treated as
                                    // needing no receipt and are dated today, overriding an
                                    // exemption date set just above.
                                    if (m_expediente.nIdCalidad == 294 || m_expediente.nIdCalidad == 295 || m_expediente.nIdCalidad == 296)
                                    {
                                        // Because it runs after the stored-payment copy, this rule
                                        // also replaces the receipt of a stored payment for those
                                        // calidad ids.
                                        mpago.NroRecibo = "NNNNNN";
                                        mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        mpago.CodVerificacion = "NNNNNN";
                                        mpago.CodVoucher = "NNNNNN";
                                        mpago.NumTarjetaPOS = "NNNNNN";
                                        mpago.TipoDeposito = "";
                                        mpago.NombreTarjeta = "";
                                    }

                                    // Throws when PersonaLeer returns null, because the
                                    // nationality is read without a check.
                                    Persona personaNT = Comun.Globales.ServicioRemoto.PersonaLeer(tramiteInm.IdPersona);
                                    if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE && personaNT.IdPaisNacionalidad == "VEN")
                                    {
                                        var calidadmigratoria = Comun.Globales.ServicioRemoto.CalidadMigratoriaLeer(personaNT.IdCalidad);


                                        bool esh = calidadmigratoria.Sigla == "HUM";

                                    }

                                    // Pending procedures (P) always show the row. Otherwise the
                                    // row is shown only when a voucher or verification code is
                                    // set; a row that got neither a stored payment nor a marker
                                    // stays hidden, but it is still registered below.
                                    if (tramiteInm.EstadoActual == "P")
                                    {
                                        m_listaPagos.Add(mpago);
                                    }

                                    if (tramiteInm.EstadoActual != "P")
                                    {
                                        if (mpago.CodVoucher != null || mpago.CodVerificacion != null)
                                        {
                                            m_listaPagos.Add(mpago);
                                        }
                                    }
                                    //MIENTRAS SEA NO AFECTE A TODOS LAS SOLICITUDES QUE AHORA GUARDAN LOS PAGOS EN TIPOPAGOASOCIADOS
                                    if (!mpago.PagoInicial)
                                    {
                                        // This registration is reached only for the 1019 template;
                                        // the other EXPEDICION_CE templates are neither shown nor
                                        // registered.
                                        string manual = mpago.NroRecibo == "NNNNNN" || mpago.CodVoucher == "NNNNNN" ? "1" : "0";
                                        Comun.Globales.ServicioRemoto.RegistrarTipoPagoAsociado(mpago.IdTipoTramite,
                                            mpago.IdTipoPago, tramiteInm.NumeroTramite.ToString(), mpago.IdMoneda,
                                            mpago.Importe, manual);
                                    }
                                }
                            }
                            else
                            {
                                // This general exemption by procedure decides which type 62 or 118
                                // branch below is taken.
                                Exoneracion mExoneracion = Comun.Globales.ServicioRemoto.ExoneracionLeerActivar(tramiteInm.NumeroTramite);

                                // Type 62 registered before the cutoff uses the full rules for
                                // every template; at or after the cutoff it does so only outside
                                // dependencies 25 and 100. The cutoff string is parsed with the
                                // current culture.
                                if ((tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && tramiteInm.FechaHora < Convert.ToDateTime("25/04/2018")) || (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && tramiteInm.FechaHora >= Convert.ToDateTime("25/04/2018") && tramiteInm.IdDependencia.Trim() != "25" && tramiteInm.IdDependencia.Trim() != "100"))
                                {
                                    // This branch repeats the general path, but it also lets 1872
                                    // on a VEN person with HUM calidad be marked manual, and it
                                    // adds rows according to EstadoActual.
                                    Pagos mpago = new Pagos();
                                    // This INS_RCE branch follows the steps of the general path
                                    // but has none of its PRO_RES or CAM_CALMIG fallbacks, M006
                                    // grouping, or 1016 and PER_DE_TIERRA rules. The dependency
                                    // test above reads IdDependencia only for procedures at or
                                    // after the cutoff. It compares trimmed text exactly, so "025"
                                    // is not taken as "25". ExoneracionLeerActivar above is called
                                    // again for every template.
                                    mpago.IdTipoPago = mPagoTramitePlantilla.IdTipoPago;
                                    mpago.DescPago = mPagoTramitePlantilla.DescTipoPago;
                                    mpago.PagoInicial = mPagoTramitePlantilla.PagoInicial;
                                    mpago.IdTipoTramite = mPagoTramitePlantilla.IdTipoTramite;

                                    if (
                                        mPagoTramitePlantilla.IdTipoPago != "M003"
                                        && mPagoTramitePlantilla.IdTipoPago != "M002"
                                        && mPagoTramitePlantilla.IdTipoPago != "M005")
                                    {
                                        mpago.Importe = mPagoTramitePlantilla.Importe;
                                    }
                                    else if (mPagoTramitePlantilla.IdTipoPago == "M003")
                                    {
                                        if (multa)
                                        {
                                            if (tipoCalidad == "R")
                                            {
                                                // With 5 days and calidad "R", this branch prices
                                                // M003 at 75. The amount stays unless a stored
                                                // payment or an exemption replaces it.
                                                mpago.Importe = Convert.ToDecimal(diasMulta * 15);
                                            }
                                            else if (tipoCalidad == "I")
                                            {
                                                mpago.Importe = Convert.ToDecimal(diasMulta * 20);
                                            }

                                            if (diasMulta != 0)
                                            {
                                                mpago.NroRecibo = "";
                                                mpago.CodVerificacion = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                            else if (diasMulta == 0)
                                            {
                                                mpago.NroRecibo = "NNNNNN";
                                                mpago.CodVerificacion = "NNNNNN";
                                                mpago.CodVoucher = "NNNNNN";
                                                mpago.NumTarjetaPOS = "NNNNNN";
                                                mpago.TipoDeposito = "";
                                                mpago.NombreTarjeta = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                        }
                                        else if (!multa)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    else if (mPagoTramitePlantilla.IdTipoPago == "M002" || mPagoTramitePlantilla.IdTipoPago == "M005")
                                    {
                                        if (multa)
                                        {
                                            // M002 and M005 ignore calidad here as well; 6 days
                                            // give 300.
                                            mpago.Importe = Convert.ToDecimal(diasMulta * 50);
                                            if (diasMulta != 0)
                                            {
                                                mpago.NroRecibo = "";
                                                mpago.CodVerificacion = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                            else if (diasMulta == 0)
                                            {
                                                mpago.NroRecibo = "NNNNNN";
                                                mpago.CodVerificacion = "NNNNNN";
                                                mpago.CodVoucher = "NNNNNN";
                                                mpago.NumTarjetaPOS = "NNNNNN";
                                                mpago.TipoDeposito = "";
                                                mpago.NombreTarjeta = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                        }
                                        else if (!multa)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    //Caso Especial Revisión de Expediente
                                    //Si desea regularizar y en la Plantilla ya hay un pago inicial = 5505(Material)
                                    //Se coloca una estampilla manual por defecto
                                    if (mPagoTramitePlantilla.IdTipoPago == "5505" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                                    {
                                        // The 5505 and 5506 rules can fire in this branch because
                                        // it handles INS_RCE. TramiteMotivo gets the person id,
                                        // and only a result of "L" puts markers dated today on the
                                        // row. A stored payment found next can still replace them.
                                        // A template is either 5505 or 5506, so TramiteMotivo runs
                                        // at most once per template.
                                        string lTipoMotivoCambio = TramiteMotivo(tramiteInm.IdPersona);
                                        if (lTipoMotivoCambio == "L")
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    if (mPagoTramitePlantilla.IdTipoPago == "5506" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                                    {
                                        string lTipoMotivoCambio = TramiteMotivo(tramiteInm.IdPersona);
                                        if (lTipoMotivoCambio == "L")
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    //Fin Caso Especial

                                    mpago.IdMoneda = mPagoTramitePlantilla.IdMoneda;
                                    // Currency comes from the template here, and only an exemption
                                    // changes it later; a stored payment does not copy its
                                    // currency.
                                    mpago.Estado = System.Data.DataRowState.Added;

                                    //BUSCAR PAGOS EN BD PARA VALIDAR  NRORECIBO, FECHA, CODVERIF Y ETC
                                    Pagos pago = Comun.Globales.ServicioRemoto.PagosLeer(tramiteInm.NumeroTramite, mPagoTramitePlantilla.IdTipoPago);
                                    // Unlike the general path, a missing payment here has no 5501
                                    // or 5510 fallback, so pago stays null and the marker rules
                                    // below decide.
                                    if (pago != null)
                                    {
                                        mpago.NumeroTramite = pago.NumeroTramite;
                                        mpago.NroRecibo = pago.NroRecibo.ToString().Trim();
                                        mpago.Fecha = pago.Fecha;
                                        mpago.Importe = pago.Importe;
                                        mpago.CodVerificacion = pago.CodVerificacion;
                                        mpago.IdPagoTramite = pago.IdPagoTramite;
                                        mpago.CodVoucher = pago.CodVoucher;
                                        mpago.NumTarjetaPOS = pago.NumTarjetaPOS;
                                        mpago.TipoDeposito = pago.TipoDeposito;
                                        mpago.NombreTarjeta = pago.NombreTarjeta;
                                    }
                                    if (pago == null)
                                    {
                                        // The person is read only when no payment is stored, and
                                        // it is used by the 1872 rule below; a null result throws
                                        // there.
                                        Persona personaTemp = Comun.Globales.ServicioRemoto.PersonaLeer(tramiteInm.IdPersona);
                                        //Buscar Estampilla Digital y Crear Valores no Encontrados en Consulta
                                        if (mPagoTramitePlantilla.IdTipoPago == "5523" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE)
                                        {
                                            // These are the same three type pairs as in the
                                            // general path. A row that matches none of them keeps
                                            // whatever the fine and motivo steps left.
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        if (mPagoTramitePlantilla.IdTipoPago == "5572" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        if (mPagoTramitePlantilla.IdTipoPago == "5573" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_EHP)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        // 1872 is marked manual for type 62 only when nationality
                                        // is VEN and the calidad has sigla HUM; this makes one
                                        // more remote call per matching template.
                                        if (mPagoTramitePlantilla.IdTipoPago == "1872" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && personaTemp.IdPaisNacionalidad == "VEN" && Comun.Globales.ServicioRemoto.CalidadMigratoriaLeer(personaTemp.IdCalidad).Sigla == "HUM")
                                        {
                                            // The calidad read is last in the && chain, so it runs
                                            // only after payment type, procedure type and
                                            // nationality match. A null calidad result then throws
                                            // and ends the load in the catch.
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            // The marker date is today's server date; a per-type
                                            // exemption found next replaces it with the
                                            // exemption's date.
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }


                                    //Consultar en EXONERACIONES, PARA VALIDAR EXONERACION, DROPEAR EL PAGOS DESPUES 
                                    Exoneracion mExoneracionPlantilla = Comun.Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(
                                        tramiteInm.NumeroTramite,
                                        mpago.IdTipoPago
                                    );

                                    // A per-type exemption, when found, replaces receipt, date,
                                    // currency and amount, even over a stored payment or the 1872
                                    // marker.
                                    if (tipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE && mExoneracionPlantilla != null)
                                    {
                                        mpago.NroRecibo = "NNNNNN";
                                        mpago.Fecha = mExoneracionPlantilla.FechaHora.Date;
                                        mpago.IdMoneda = mExoneracionPlantilla.IdMoneda;
                                        mpago.Importe = mExoneracionPlantilla.Monto;
                                        mpago.CodVerificacion = "NNNNNN";
                                        mpago.CodVoucher = "NNNNNN";
                                        mpago.NumTarjetaPOS = "NNNNNN";
                                        mpago.TipoDeposito = "";
                                        mpago.NombreTarjeta = "";
                                    }// fin mExoneracionPlantilla

                                    // The person is read again here for every template, even when
                                    // it was already read above.
                                    Persona personaFecha = Comun.Globales.ServicioRemoto.PersonaLeer(tramiteInm.IdPersona);
                                    //Comprobacion del PagoFechado bandera pagado 
                                    if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && personaFecha.IdPaisNacionalidad == "VEN")
                                    {
                                        var calidadmigratoria = Comun.Globales.ServicioRemoto.CalidadMigratoriaLeer(personaFecha.IdCalidad);


                                        bool esh = calidadmigratoria.Sigla == "HUM";

                                    }


                                    if (tramiteInm.EstadoActual == "P")
                                    {
                                        m_listaPagos.Add(mpago);
                                    }

                                    if (tramiteInm.EstadoActual != "P")
                                    {
                                        if (mpago.CodVoucher != null || mpago.CodVerificacion != null)
                                        {
                                            m_listaPagos.Add(mpago);
                                        }
                                    }

                                    if (!mpago.PagoInicial)
                                    {
                                        // The amount registered is mpago.Importe after all
                                        // overrides, so an exemption registers its Monto and a
                                        // stored payment its own amount.
                                        string manual = mpago.NroRecibo == "NNNNNN" || mpago.CodVoucher == "NNNNNN" ? "1" : "0";
                                        Comun.Globales.ServicioRemoto.RegistrarTipoPagoAsociado(mpago.IdTipoTramite,
                                            mpago.IdTipoPago, tramiteInm.NumeroTramite.ToString(), mpago.IdMoneda,
                                            mpago.Importe, manual);
                                    }
                                }
                                else if ((tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE && mExoneracion != null) || (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE && mExoneracion != null))//revisión
                                {
                                    // This branch is reached for INS_RCE procedures at or after
                                    // the cutoff in dependency 25 or 100 when
                                    // ExoneracionLeerActivar finds an exemption. That exemption
                                    // only selects the branch. Each row still gets its own
                                    // per-type exemption check, so a template without one keeps
                                    // its template or stored values.
                                    Pagos mpago = new Pagos();
                                    mpago.IdTipoPago = mPagoTramitePlantilla.IdTipoPago;
                                    mpago.DescPago = mPagoTramitePlantilla.DescTipoPago;
                                    mpago.PagoInicial = mPagoTramitePlantilla.PagoInicial;
                                    mpago.IdTipoTramite = mPagoTramitePlantilla.IdTipoTramite;

                                    if (
                                        mPagoTramitePlantilla.IdTipoPago != "M003"
                                        && mPagoTramitePlantilla.IdTipoPago != "M002"
                                        && mPagoTramitePlantilla.IdTipoPago != "M005")
                                    {
                                        mpago.Importe = mPagoTramitePlantilla.Importe;
                                    }
                                    else if (mPagoTramitePlantilla.IdTipoPago == "M003")
                                    {
                                        if (multa)
                                        {
                                            if (tipoCalidad == "R")
                                            {
                                                // Fines are priced even in this exempted branch. A
                                                // per-type exemption found later replaces the amount
                                                // with its Monto; for example, 8 days of "R" priced
                                                // at 120 becomes the exemption's amount.
                                                mpago.Importe = Convert.ToDecimal(diasMulta * 15);
                                            }
                                            else if (tipoCalidad == "I")
                                            {
                                                mpago.Importe = Convert.ToDecimal(diasMulta * 20);
                                            }

                                            if (diasMulta != 0)
                                            {
                                                mpago.NroRecibo = "";
                                                mpago.CodVerificacion = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                            else if (diasMulta == 0)
                                            {
                                                mpago.NroRecibo = "NNNNNN";
                                                mpago.CodVerificacion = "NNNNNN";
                                                mpago.CodVoucher = "NNNNNN";
                                                mpago.NumTarjetaPOS = "NNNNNN";
                                                mpago.TipoDeposito = "";
                                                mpago.NombreTarjeta = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                        }
                                        else if (!multa)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    else if (mPagoTramitePlantilla.IdTipoPago == "M002" || mPagoTramitePlantilla.IdTipoPago == "M005")
                                    {
                                        if (multa)
                                        {
                                            mpago.Importe = Convert.ToDecimal(diasMulta * 50);
                                            if (diasMulta != 0)
                                            {
                                                mpago.NroRecibo = "";
                                                mpago.CodVerificacion = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                            else if (diasMulta == 0)
                                            {
                                                mpago.NroRecibo = "NNNNNN";
                                                mpago.CodVerificacion = "NNNNNN";
                                                mpago.CodVoucher = "NNNNNN";
                                                mpago.NumTarjetaPOS = "NNNNNN";
                                                mpago.TipoDeposito = "";
                                                mpago.NombreTarjeta = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                        }
                                        else if (!multa)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    //Caso Especial Revisión de Expediente
                                    //Si desea regularizar y en la Plantilla ya hay un pago inicial = 5505(Material)
                                    //Se coloca una estampilla manual por defecto
                                    if (mPagoTramitePlantilla.IdTipoPago == "5505" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                                    {
                                        // Here too TramiteMotivo runs at most once per template,
                                        // and "L" gives markers dated today.
                                        string lTipoMotivoCambio = TramiteMotivo(tramiteInm.IdPersona);
                                        if (lTipoMotivoCambio == "L")
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    if (mPagoTramitePlantilla.IdTipoPago == "5506" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                                    {
                                        string lTipoMotivoCambio = TramiteMotivo(tramiteInm.IdPersona);
                                        if (lTipoMotivoCambio == "L")
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    //Fin Caso Especial


                                    mpago.IdMoneda = mPagoTramitePlantilla.IdMoneda;
                                    mpago.Estado = System.Data.DataRowState.Added;

                                    //BUSCAR PAGOS EN BD PARA VALIDAR  NRORECIBO, FECHA, CODVERIF Y ETC
                                    Pagos pago = Comun.Globales.ServicioRemoto.PagosLeer(tramiteInm.NumeroTramite, mPagoTramitePlantilla.IdTipoPago);


                                    // No person is read in this branch, so the VEN and HUM rule
                                    // for 1872 does not apply to procedures with an active
                                    // exemption.
                                    if (pago != null)
                                    {
                                        mpago.NumeroTramite = pago.NumeroTramite;
                                        mpago.NroRecibo = pago.NroRecibo.ToString().Trim();
                                        mpago.Fecha = pago.Fecha;
                                        mpago.Importe = pago.Importe;
                                        mpago.CodVerificacion = pago.CodVerificacion;
                                        mpago.IdPagoTramite = pago.IdPagoTramite;
                                        mpago.CodVoucher = pago.CodVoucher;
                                        mpago.NumTarjetaPOS = pago.NumTarjetaPOS;
                                        mpago.TipoDeposito = pago.TipoDeposito;
                                        mpago.NombreTarjeta = pago.NombreTarjeta;
                                    }

                                    if (pago == null)
                                    {
                                        //Buscar Estampilla Digital y Crear Valores no Encontrados en Consulta
                                        if (mPagoTramitePlantilla.IdTipoPago == "5523" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        if (mPagoTramitePlantilla.IdTipoPago == "5572" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        if (mPagoTramitePlantilla.IdTipoPago == "5573" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_EHP)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }

                                    //Consultar en EXONERACIONES, PARA VALIDAR EXONERACION, DROPEAR EL PAGOS DESPUES 
                                    Exoneracion mExoneracionPlantilla = Comun.Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(
                                        tramiteInm.NumeroTramite,
                                        mpago.IdTipoPago
                                    );

                                    // The per-type exemption follows the stored-payment copy here
                                    // as well, so it wins over a real receipt. Its currency
                                    // replaces the template's.
                                    if (tipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE && mExoneracionPlantilla != null)
                                    {
                                        mpago.NroRecibo = "NNNNNN";
                                        mpago.Fecha = mExoneracionPlantilla.FechaHora.Date;
                                        mpago.IdMoneda = mExoneracionPlantilla.IdMoneda;
                                        mpago.Importe = mExoneracionPlantilla.Monto;
                                        mpago.CodVerificacion = "NNNNNN";
                                        mpago.CodVoucher = "NNNNNN";
                                        mpago.NumTarjetaPOS = "NNNNNN";
                                        mpago.TipoDeposito = "";
                                        mpago.NombreTarjeta = "";
                                    }// fin mExoneracionPlantilla

                                    if (tramiteInm.EstadoActual == "P")
                                    {
                                        m_listaPagos.Add(mpago);
                                    }

                                    if (tramiteInm.EstadoActual != "P")
                                    {
                                        if (mpago.CodVoucher != null || mpago.CodVerificacion != null)
                                        {
                                            m_listaPagos.Add(mpago);
                                        }
                                    }

                                    //MIENTRAS SEA NO AFECTE A TODOS LAS SOLICITUDES QUE AHORA GUARDAN LOS PAGOS EN TIPOPAGOASOCIADOS
                                    if (!mpago.PagoInicial)
                                    {
                                        // Example for this branch: a non-initial 5505 template
                                        // with a per-type exemption of Monto 0 shows markers, the
                                        // exemption date and an amount of 0, and registers with
                                        // manual "1".
                                        string manual = mpago.NroRecibo == "NNNNNN" || mpago.CodVoucher == "NNNNNN" ? "1" : "0";
                                        Comun.Globales.ServicioRemoto.RegistrarTipoPagoAsociado(mpago.IdTipoTramite,
                                            mpago.IdTipoPago, tramiteInm.NumeroTramite.ToString(), mpago.IdMoneda,
                                            mpago.Importe, manual);
                                    }
                                }//Fin Revisión  
                                //Agregar la estampilla al tipo de pago
                                else if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE
                                    && mPagoTramitePlantilla.IdTipoPago == "1872")
                                {
                                    // This branch is reached for INS_RCE at or after the cutoff in
                                    // dependency 25 or 100 with no active exemption. Among those
                                    // procedures' templates, only 1872 gets a row here; all others
                                    // produce neither row nor registration.
                                    Pagos mpago = new Pagos();
                                    mpago.IdTipoPago = mPagoTramitePlantilla.IdTipoPago;
                                    mpago.DescPago = mPagoTramitePlantilla.DescTipoPago;
                                    mpago.PagoInicial = mPagoTramitePlantilla.PagoInicial;
                                    mpago.IdTipoTramite = mPagoTramitePlantilla.IdTipoTramite;

                                    if (
                                        mPagoTramitePlantilla.IdTipoPago != "M003"
                                        && mPagoTramitePlantilla.IdTipoPago != "M002"
                                        && mPagoTramitePlantilla.IdTipoPago != "M005")
                                    {
                                        mpago.Importe = mPagoTramitePlantilla.Importe;
                                    }
                                    else if (mPagoTramitePlantilla.IdTipoPago == "M003")
                                    {
                                        //IDTIPOPAGO TEMPORAL PARA COLOCAR EN LOS PAGOS DE MULTA

                                        if (multa)
                                        {
                                            if (tipoCalidad == "R")
                                            {
                                                mpago.Importe = Convert.ToDecimal(diasMulta * 15);
                                            }
                                            else if (tipoCalidad == "I")
                                            {
                                                mpago.Importe = Convert.ToDecimal(diasMulta * 20);
                                            }

                                            if (diasMulta != 0)
                                            {
                                                mpago.NroRecibo = "";
                                                mpago.CodVerificacion = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                            else if (diasMulta == 0)
                                            {
                                                mpago.NroRecibo = "NNNNNN";
                                                mpago.CodVerificacion = "NNNNNN";
                                                mpago.CodVoucher = "NNNNNN";
                                                mpago.NumTarjetaPOS = "NNNNNN";
                                                mpago.TipoDeposito = "";
                                                mpago.NombreTarjeta = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                        }
                                        else if (!multa)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    else if (mPagoTramitePlantilla.IdTipoPago == "M002" || mPagoTramitePlantilla.IdTipoPago == "M005")
                                    {
                                        if (multa)
                                        {
                                            mpago.Importe = Convert.ToDecimal(diasMulta * 50);
                                            if (diasMulta != 0)
                                            {
                                                mpago.NroRecibo = "";
                                                mpago.CodVerificacion = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                            else if (diasMulta == 0)
                                            {
                                                mpago.NroRecibo = "NNNNNN";
                                                mpago.CodVerificacion = "NNNNNN";
                                                mpago.CodVoucher = "NNNNNN";
                                                mpago.NumTarjetaPOS = "NNNNNN";
                                                mpago.TipoDeposito = "";
                                                mpago.NombreTarjeta = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                        }
                                        else if (!multa)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    //Caso Especial Revisión de Expediente
                                    //Si desea regularizar y en la Plantilla ya hay un pago inicial = 5505(Material)
                                    //Se coloca una estampilla manual por defecto
                                    if (mPagoTramitePlantilla.IdTipoPago == "5505" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                                    {
                                        string lTipoMotivoCambio = TramiteMotivo(tramiteInm.IdPersona);
                                        if (lTipoMotivoCambio == "L")
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    if (mPagoTramitePlantilla.IdTipoPago == "5506" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.INS_RCE)
                                    {
                                        string lTipoMotivoCambio = TramiteMotivo(tramiteInm.IdPersona);
                                        if (lTipoMotivoCambio == "L")
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    //Fin Caso Especial

                                    mpago.IdMoneda = mPagoTramitePlantilla.IdMoneda;
                                    mpago.Estado = System.Data.DataRowState.Added;

                                    //BUSCAR PAGOS EN BD PARA VALIDAR  NRORECIBO, FECHA, CODVERIF Y ETC
                                    Pagos pago = Comun.Globales.ServicioRemoto.PagosLeer(tramiteInm.NumeroTramite, mPagoTramitePlantilla.IdTipoPago);
                                    // With a stored 1872 payment, the row shows its receipt and
                                    // amount. Without one, no marker rule here names 1872, so the
                                    // row keeps the template amount and no receipt is copied.
                                    if (pago != null)
                                    {
                                        mpago.NumeroTramite = pago.NumeroTramite;
                                        mpago.NroRecibo = pago.NroRecibo.ToString().Trim();
                                        mpago.Fecha = pago.Fecha;
                                        mpago.Importe = pago.Importe;
                                        mpago.CodVerificacion = pago.CodVerificacion;
                                        mpago.IdPagoTramite = pago.IdPagoTramite;
                                        mpago.CodVoucher = pago.CodVoucher;
                                        mpago.NumTarjetaPOS = pago.NumTarjetaPOS;
                                        mpago.TipoDeposito = pago.TipoDeposito;
                                        mpago.NombreTarjeta = pago.NombreTarjeta;
                                    }

                                    if (pago == null)
                                    {
                                        //Buscar Estampilla Digital y Crear Valores no Encontrados en Consulta
                                        if (mPagoTramitePlantilla.IdTipoPago == "5523" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        if (mPagoTramitePlantilla.IdTipoPago == "5572" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_VEN)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                        if (mPagoTramitePlantilla.IdTipoPago == "5573" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.PER_TEM_PER_EHP)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }

                                    //Consultar en EXONERACIONES, PARA VALIDAR EXONERACION, DROPEAR EL PAGOS DESPUES 
                                    Exoneracion mExoneracionPlantilla = Comun.Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(
                                        tramiteInm.NumeroTramite,
                                        mpago.IdTipoPago
                                    );

                                    // A per-type exemption for 1872 still replaces receipt data
                                    // and amount, even though ExoneracionLeerActivar found no
                                    // exemption for the procedure.
                                    if (tipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE && mExoneracionPlantilla != null)
                                    {
                                        mpago.NroRecibo = "NNNNNN";
                                        mpago.Fecha = mExoneracionPlantilla.FechaHora.Date;
                                        mpago.IdMoneda = mExoneracionPlantilla.IdMoneda;
                                        mpago.Importe = mExoneracionPlantilla.Monto;
                                        mpago.CodVerificacion = "NNNNNN";
                                        mpago.CodVoucher = "NNNNNN";
                                        mpago.NumTarjetaPOS = "NNNNNN";
                                        mpago.TipoDeposito = "";
                                        mpago.NombreTarjeta = "";
                                    }// fin mExoneracionPlantilla

                                    if (tramiteInm.EstadoActual == "P")
                                    {
                                        m_listaPagos.Add(mpago);
                                    }

                                    if (tramiteInm.EstadoActual != "P")
                                    {
                                        if (mpago.CodVoucher != null || mpago.CodVerificacion != null)
                                        {
                                            m_listaPagos.Add(mpago);
                                        }
                                    }

                                    //MIENTRAS SEA NO AFECTE A TODOS LAS SOLICITUDES QUE AHORA GUARDAN LOS PAGOS EN TIPOPAGOASOCIADOS
                                    if (!mpago.PagoInicial)
                                    {
                                        // Example: dependency 25, no exemption, and a stored
                                        // non-initial 1872 payment with receipt 123456 and an
                                        // ordinary voucher give a row showing that receipt,
                                        // registered with manual "0".
                                        string manual = mpago.NroRecibo == "NNNNNN" || mpago.CodVoucher == "NNNNNN" ? "1" : "0";
                                        Comun.Globales.ServicioRemoto.RegistrarTipoPagoAsociado(mpago.IdTipoTramite,
                                            mpago.IdTipoPago, tramiteInm.NumeroTramite.ToString(), mpago.IdMoneda,
                                            mpago.Importe, manual);
                                    }
                                }

                                else if (tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE && mPagoTramitePlantilla.IdTipoPago == "1019")
                                {
                                    // This branch pairs EXPEDICION_CE with 1019. Unlike the
                                    // earlier EXPEDICION_CE path, it runs the fine and motivo
                                    // rules, tests 5505 and 5506 against EXPEDICION_CE, and uses
                                    // per-type exemptions instead of LeerExoDerPagTram. It has no
                                    // calidad rule and no missing-payment markers.
                                    Pagos mpago = new Pagos();
                                    mpago.IdTipoPago = mPagoTramitePlantilla.IdTipoPago;
                                    mpago.DescPago = mPagoTramitePlantilla.DescTipoPago;
                                    mpago.PagoInicial = mPagoTramitePlantilla.PagoInicial;
                                    mpago.IdTipoTramite = mPagoTramitePlantilla.IdTipoTramite;

                                    if (
                                        mPagoTramitePlantilla.IdTipoPago != "M003"
                                        && mPagoTramitePlantilla.IdTipoPago != "M002"
                                        && mPagoTramitePlantilla.IdTipoPago != "M005")
                                    {
                                        mpago.Importe = mPagoTramitePlantilla.Importe;
                                    }
                                    else if (mPagoTramitePlantilla.IdTipoPago == "M003")
                                    {
                                        //IDTIPOPAGO TEMPORAL PARA COLOCAR EN LOS PAGOS DE MULTA

                                        if (multa)
                                        {
                                            if (tipoCalidad == "R")
                                            {
                                                mpago.Importe = Convert.ToDecimal(diasMulta * 15);
                                            }
                                            else if (tipoCalidad == "I")
                                            {
                                                mpago.Importe = Convert.ToDecimal(diasMulta * 20);
                                            }

                                            if (diasMulta != 0)
                                            {
                                                mpago.NroRecibo = "";
                                                mpago.CodVerificacion = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                            else if (diasMulta == 0)
                                            {
                                                mpago.NroRecibo = "NNNNNN";
                                                mpago.CodVerificacion = "NNNNNN";
                                                mpago.CodVoucher = "NNNNNN";
                                                mpago.NumTarjetaPOS = "NNNNNN";
                                                mpago.TipoDeposito = "";
                                                mpago.NombreTarjeta = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                        }
                                        else if (!multa)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    else if (mPagoTramitePlantilla.IdTipoPago == "M002" || mPagoTramitePlantilla.IdTipoPago == "M005")
                                    {
                                        if (multa)
                                        {
                                            mpago.Importe = Convert.ToDecimal(diasMulta * 50);
                                            if (diasMulta != 0)
                                            {
                                                mpago.NroRecibo = "";
                                                mpago.CodVerificacion = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                            else if (diasMulta == 0)
                                            {
                                                mpago.NroRecibo = "NNNNNN";
                                                mpago.CodVerificacion = "NNNNNN";
                                                mpago.CodVoucher = "NNNNNN";
                                                mpago.NumTarjetaPOS = "NNNNNN";
                                                mpago.TipoDeposito = "";
                                                mpago.NombreTarjeta = "";
                                                mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                            }
                                        }
                                        else if (!multa)
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    //Caso Especial Revisión de Expediente
                                    //Si desea regularizar y en la Plantilla ya hay un pago inicial = 5505(Material)
                                    //Se coloca una estampilla manual por defecto
                                    if (mPagoTramitePlantilla.IdTipoPago == "5505" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                                    {
                                        string lTipoMotivoCambio = TramiteMotivo(tramiteInm.IdPersona);
                                        if (lTipoMotivoCambio == "L")
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }
                                    if (mPagoTramitePlantilla.IdTipoPago == "5506" && tramiteInm.IdTipoTramite == (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXPEDICION_CE)
                                    {
                                        string lTipoMotivoCambio = TramiteMotivo(tramiteInm.IdPersona);
                                        if (lTipoMotivoCambio == "L")
                                        {
                                            mpago.NroRecibo = "NNNNNN";
                                            mpago.CodVerificacion = "NNNNNN";
                                            mpago.CodVoucher = "NNNNNN";
                                            mpago.NumTarjetaPOS = "NNNNNN";
                                            mpago.TipoDeposito = "";
                                            mpago.NombreTarjeta = "";
                                            mpago.Fecha = Comun.Globales.ServicioRemoto.FechaActual().Date;
                                        }
                                    }


                                    mpago.IdMoneda = mPagoTramitePlantilla.IdMoneda;
                                    mpago.Estado = System.Data.DataRowState.Added;

                                    //BUSCAR PAGOS EN BD PARA VALIDAR  NRORECIBO, FECHA, CODVERIF Y ETC
                                    Pagos pago = Comun.Globales.ServicioRemoto.PagosLeer(tramiteInm.NumeroTramite, mPagoTramitePlantilla.IdTipoPago);
                                    // A stored 1019 payment is copied as in the other paths. When
                                    // none exists, no marker is set, so the row holds only the
                                    // template values unless an exemption applies.
                                    if (pago != null)
                                    {
                                        mpago.NumeroTramite = pago.NumeroTramite;
                                        mpago.NroRecibo = pago.NroRecibo.ToString().Trim();
                                        mpago.Fecha = pago.Fecha;
                                        mpago.Importe = pago.Importe;
                                        mpago.CodVerificacion = pago.CodVerificacion;
                                        mpago.IdPagoTramite = pago.IdPagoTramite;
                                        mpago.CodVoucher = pago.CodVoucher;
                                        mpago.NumTarjetaPOS = pago.NumTarjetaPOS;
                                        mpago.TipoDeposito = pago.TipoDeposito;
                                        mpago.NombreTarjeta = pago.NombreTarjeta;
                                    }
                                    //Consultar en EXONERACIONES, PARA VALIDAR EXONERACION, DROPEAR EL PAGOS DESPUES 
                                    Exoneracion mExoneracionPlantilla = Comun.Globales.ServicioRemoto.ExoneracionLeerPorTramiteTipoPago(
                                        tramiteInm.NumeroTramite,
                                        mpago.IdTipoPago
                                    );

                                    // The per-type exemption is the only override after the stored
                                    // payment in this branch.
                                    if (tipoTramite != (int)Torbeto.Sim.Comun.TipoTramiteIMN.EXO_TAE && mExoneracionPlantilla != null)
                                    {
                                        mpago.NroRecibo = "NNNNNN";
                                        mpago.Fecha = mExoneracionPlantilla.FechaHora.Date;
                                        mpago.IdMoneda = mExoneracionPlantilla.IdMoneda;
                                        mpago.Importe = mExoneracionPlantilla.Monto;
                                        mpago.CodVerificacion = "NNNNNN";
                                        mpago.CodVoucher = "NNNNNN";
                                        mpago.NumTarjetaPOS = "NNNNNN";
                                        mpago.TipoDeposito = "";
                                        mpago.NombreTarjeta = "";
                                    }// fin mExoneracionPlantilla

                                    if (tramiteInm.EstadoActual == "P")
                                    {
                                        m_listaPagos.Add(mpago);
                                    }

                                    if (tramiteInm.EstadoActual != "P")
                                    {
                                        if (mpago.CodVoucher != null || mpago.CodVerificacion != null)
                                        {
                                            m_listaPagos.Add(mpago);
                                        }
                                    }


                                    //MIENTRAS SEA NO AFECTE A TODOS LAS SOLICITUDES QUE AHORA GUARDAN LOS PAGOS EN TIPOPAGOASOCIADOS
                                    if (!mpago.PagoInicial)
                                    {
                                        // The registration uses the final mpago values, whichever
                                        // step set them last.
                                        string manual = mpago.NroRecibo == "NNNNNN" || mpago.CodVoucher == "NNNNNN" ? "1" : "0";
                                        Comun.Globales.ServicioRemoto.RegistrarTipoPagoAsociado(mpago.IdTipoTramite,
                                            mpago.IdTipoPago, tramiteInm.NumeroTramite.ToString(), mpago.IdMoneda,
                                            mpago.Importe, manual);
                                    }
                                }
                            }
                        }
                    }//FIN MODIF
                }
                // The binding source receives the list object itself, so rows added to
                // m_listaPagos later appear only after a rebind or reset.
                this.PagosBindingSource.DataSource = m_listaPagos;

                // The warning appears whenever no row is shown, including when every template was
                // filtered out by calidad or state, not only when nothing is stored.
                if (m_listaPagos.Count == 0)
                {
                    // The message is shown inside the try after binding, so the empty grid is
                    // already in place when the user sees it.
                    MessageBox.Show("No tienes Pagos Registrados.", "Atención:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The selection checkbox is cleared on every successful load.
                this.chkSeleccionar.Checked = false;
            }

            catch (Exception ex)
            {
                // Any failure, including the index and null reads above, is passed to LanzarError,
                // and the rows and controls keep what they had before the call.
                Torbeto.Sim.Interfaz.Comun.SimException.LanzarError(ex);
            }
        }
    }
}
