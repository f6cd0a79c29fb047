/*
 * Draws a passport data page onto a supplied Graphics: a purple grid of rules and corner marks,
 * bilingual field labels, the images stored under the keys F, X, M and O, and the holder's data in
 * an OCR-B font, including the two machine-readable lines. Positions are in twips, measured from
 * an origin (PV, PH) that is computed from millimetre offsets, and are passed to
 * Interop.TwipsToPixels. GenerarLaminaPasaporte drives the whole page. It assigns the static e,
 * font and color that f_print and f_printOCR read, so those helpers work only after it has set
 * them. Redimensiona shrinks the M image into a GIF stream before it is drawn, and the birthplace
 * text comes from local master tables or remote service calls.
 */
#pragma warning disable 0612
#region Namespaces
using Torbeto.Sim.Entidad;
using System;
using System.Drawing;
using System.IO;
#endregion

namespace Torbeto.Sim.Interfaz.Comun
{
    /// <summary>
    /// All members are static and the constructor holds no state, so callers use the class through
    /// GenerarLaminaPasaporte and Redimensiona.
    /// </summary>
    public class clsLaminaPasaporte
    {
        /// <summary>
        /// Page origin in twips: PV is added to every horizontal coordinate and PH to every
        /// vertical one. Both are overwritten at the start of each GenerarLaminaPasaporte call.
        /// </summary>
        private static float PV;
        private static float PH;
        /// <summary>
        /// Drawing state that the print helpers read instead of taking parameters.
        /// GenerarLaminaPasaporte reassigns all three and leaves font at 12 pt OCR-B and color at
        /// black, so these values carry into the next call. Every call shares them, so one drawing
        /// pass must finish before another starts.
        /// </summary>
        public static Graphics e;
        public static Font font;
        public static Color color;

        public clsLaminaPasaporte()
        {
        }

        /// <summary>
        /// //Impresion de Textos.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="texto"></param>
        static void f_print(float x, float y, string texto)
        {
            // Draws at the given position with the current static font and color. If e has not
            // been assigned yet, the call throws NullReferenceException.
            e.DrawString(texto, font, new SolidBrush(color), x, y);
        }
        /// <summary>
        /// Impresion del OCR.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="texto"></param>
        static void f_printOCR(float x, float y, string texto)
        {
            // Lays the text out one character at a time with a fixed advance of 10 units instead
            // of the font's own spacing, which gives the OCR fields an even pitch. For "AB" at x =
            // 100, A is drawn at 100 and B at 110. The text must not be null, because ToCharArray
            // runs on it before the loop.
            float j = x;
            char[] valor = texto.ToCharArray();
            for (int i = 0; i < texto.Length; i++)
            {
                e.DrawString(valor[i].ToString(), font, new SolidBrush(color), j, y);
                j += 10;
            }
        }
        /// <summary>
        /// Same layout with an advance chosen by the caller. The name fields pass font.Size - 2, so
        /// a 12 pt font steps 10 units and a 9 pt font steps 7.
        /// </summary>
        static void f_printOCR(float x, float y, string texto, float separacion)
        {
            float j = x;
            char[] valor = texto.ToCharArray();
            for (int i = 0; i < texto.Length; i++)
            {
                e.DrawString(valor[i].ToString(), font, new SolidBrush(color), j, y);
                j += separacion;
            }
        }

        /// <summary>
        /// Filtro para evitar nulls.
        /// </summary>
        /// <param name="texto"></param>
        /// <returns></returns>
        static string f_cad(string texto)
        {
            // Turns null into an empty string so that length checks, ToUpper and f_printOCR can
            // run on the value. Any other string, including whitespace, comes back unchanged.
            if (texto == null)
            {
                return ("");
            }
            else
            {
                return texto;
            }
        }

        /// <summary>
        /// Ajuste de cada Dot del Printer10 Epson.
        /// </summary>
        /// <param name="twips"></param>
        /// <returns></returns>
        private static float Px(float twips)
        {
            return twips / 14.0F;
        }


        /// <summary>
        /// Metodo para redimensionar la Resolucion de las imagenes
        /// </summary>
        /// <param name="imagen">Bytes de la Imagen</param>
        /// <param name="targetW">Ancho Maximo</param>
        /// <param name="targetH">Alto Maximo</param>
        public static MemoryStream Redimensiona(Stream imagen, int targetW, int targetH, int resolucion)
        {
            // The image is read once from the input stream. It supplies the dimensions and a copy
            // of it is the one drawn.
            System.Drawing.Image bitmap = System.Drawing.Image.FromStream(imagen);
            System.Drawing.Image original = (System.Drawing.Image)bitmap.Clone();

            // Each target is clamped to the source size, so the image is only ever shrunk. A 400 x
            // 200 source with targets 130 x 55 gives 130 x 55, and a 100 x 40 source gives 100 x
            // 40. Width and height are clamped separately, so the aspect ratio is not kept.
            targetH = (targetH <= bitmap.Height) ? targetH : bitmap.Height;
            targetW = (targetW <= bitmap.Width) ? targetW : bitmap.Width;

            Bitmap bitmap2 = new System.Drawing.Bitmap(targetW, targetH, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            // The requested resolution is capped by the new bitmap's default horizontal and then
            // vertical resolution, and the result is applied to both axes. The 1024 passed by
            // GenerarLaminaPasaporte drops to that default whenever the default is lower.
            resolucion = resolucion <= Convert.ToInt32(bitmap2.HorizontalResolution) ? resolucion : Convert.ToInt32(bitmap2.HorizontalResolution);
            resolucion = resolucion <= Convert.ToInt32(bitmap2.VerticalResolution) ? resolucion : Convert.ToInt32(bitmap2.VerticalResolution);
            bitmap2.SetResolution(resolucion, resolucion);

            System.Drawing.Graphics grphcs = System.Drawing.Graphics.FromImage(bitmap2);

            grphcs.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            grphcs.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grphcs.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            System.Drawing.Rectangle rectuloOrigen = new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height);
            System.Drawing.Pen pluma = new System.Drawing.Pen(System.Drawing.Color.White, 1);

            System.Drawing.Rectangle rectuloOrigenAng = new System.Drawing.Rectangle(0, 0, targetW, targetH);
            System.Drawing.Pen plumaAng = new System.Drawing.Pen(System.Drawing.Color.White, 1);

            // Maps the whole source rectangle onto the target rectangle, so all of the image is
            // kept, stretched to the new size.
            grphcs.DrawImage(original, rectuloOrigenAng, rectuloOrigen, GraphicsUnit.Pixel);
            grphcs.DrawRectangle(pluma, rectuloOrigen);
            grphcs.DrawRectangle(plumaAng, rectuloOrigenAng);

            MemoryStream memoryStream = new MemoryStream();
            // Saving as GIF leaves the stream positioned at its end, so callers must rewind it
            // before reading, as GenerarLaminaPasaporte does. The caller owns the returned stream,
            // and the input stream is left open here.
            bitmap2.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Gif);

            bitmap.Dispose();
            original.Dispose();
            bitmap2.Dispose();
            grphcs.Dispose();

            return memoryStream;
        }

        ///<summary>
        /// Metodo para generar la Lamina del Pasaporte Ordinario.
        /// </summary>
        /// <param name = "trmPas">Variable Tipo Tramite</param> 
        /// <param name = "pOpacImgFantasma">Porcentaje de Opacidad de la Imagen de Fondo</param> 
        public static void GenerarLaminaPasaporte(TramitePas trmPas, float pOpacImgFantasma, Graphics g, float m_PV, float m_PH, float m_grosor, float m_proporcion, string m_tituloRev, bool m_laminaVerGuias)
        {
            e = g;
            // The constant 56.69291338582678 is 1440 twips per inch divided by 25.4 mm, so the
            // millimetre offsets become twips rounded to two decimals. PV is built from m_PH and
            // PH from m_PV. With m_PH = 10, PV = (10 - 4.2) x 56.6929 = 328.82; with m_PV = 10, PH
            // = 14 x 56.6929 = 793.70.
            PV = (float)Decimal.Round((decimal)(((double)(m_PH - 4.2)) * 56.69291338582678), 2);
            PH = (float)Decimal.Round((decimal)(((double)(m_PV + 4)) * 56.69291338582678), 2);
            // The optional guide cross has 3000-twip arms from the origin. It is drawn before
            // color is assigned below, so it uses whatever color the static field holds on entry,
            // and these two calls pass no m_proporcion. In every call the second TwipsToPixels
            // argument is 0 for horizontal coordinates and 1 for vertical ones.
            if (m_laminaVerGuias)
            {
                //Vertical
                e.DrawLine(new Pen(color, (float)m_grosor), Interop.TwipsToPixels(PV + 0, 0), Interop.TwipsToPixels(PH, 1), Interop.TwipsToPixels((PV + 3000), 0), Interop.TwipsToPixels(PH, 1));
                //Horizontal
                e.DrawLine(new Pen(color, (float)m_grosor), Interop.TwipsToPixels(PV + 0, 0), Interop.TwipsToPixels(PH, 1), Interop.TwipsToPixels(PV,0), Interop.TwipsToPixels(PH + 3000, 1));
            }
            // The layout is shifted after the guides are drawn. Continuing the example above, PV
            // becomes 318.82 and PH becomes 403.70.
            PV = PV - 10;
            PH = PH - 390;

            //Lineas para Líneas y Columnas
            color = Color.FromArgb(102, 0, 102);
            // The top rule at y 540, running from x 2160 to 6955, and the left rule at x 2160,
            // running from y 540 to 3300, frame the data area that the field rows fill.
            e.DrawLine(new Pen(color, (float)m_grosor), Interop.TwipsToPixels(2160 + PV, 0, m_proporcion), Interop.TwipsToPixels(540 + PH, 1, m_proporcion), Interop.TwipsToPixels(6955 + PV, 0, m_proporcion), Interop.TwipsToPixels(540 + PH, 1, m_proporcion));
            e.DrawLine(new Pen(color, (float)m_grosor), Interop.TwipsToPixels(2160 + PV, 0, m_proporcion), Interop.TwipsToPixels(540 + PH, 1, m_proporcion), Interop.TwipsToPixels(2160 + PV, 0, m_proporcion), Interop.TwipsToPixels(3300 + PH, 1, m_proporcion));

            // Inner rules are five eighths as thick as the frame, so an m_grosor of 1.6 gives 1.0.
            // The thin rules below stop at x 6940, and the field rows between them are 380 to 405
            // twips apart.
            float m_grosor1 = (float)m_grosor / 8 * 5;

            //Lineas de 1mm de Altura
            e.DrawLine(new Pen(color, (float)m_grosor1), Interop.TwipsToPixels(2160 + PV, 0, m_proporcion), Interop.TwipsToPixels(945 + PH, 1, m_proporcion), Interop.TwipsToPixels(6940 + PV, 0, m_proporcion), Interop.TwipsToPixels(945 + PH, 1, m_proporcion));
            e.DrawLine(new Pen(color, (float)m_grosor1), Interop.TwipsToPixels(2160 + PV, 0, m_proporcion), Interop.TwipsToPixels(1325 + PH, 1, m_proporcion), Interop.TwipsToPixels(6940 + PV, 0, m_proporcion), Interop.TwipsToPixels(1325 + PH, 1, m_proporcion));
            e.DrawLine(new Pen(color, (float)m_grosor1), Interop.TwipsToPixels(2160 + PV, 0, m_proporcion), Interop.TwipsToPixels(1705 + PH, 1, m_proporcion), Interop.TwipsToPixels(6940 + PV, 0, m_proporcion), Interop.TwipsToPixels(1705 + PH, 1, m_proporcion));
            e.DrawLine(new Pen(color, (float)m_grosor1), Interop.TwipsToPixels(2160 + PV, 0, m_proporcion), Interop.TwipsToPixels(2100 + PH, 1, m_proporcion), Interop.TwipsToPixels(6940 + PV, 0, m_proporcion), Interop.TwipsToPixels(2100 + PH, 1, m_proporcion));
            e.DrawLine(new Pen(color, (float)m_grosor1), Interop.TwipsToPixels(2160 + PV, 0, m_proporcion), Interop.TwipsToPixels(2505 + PH, 1, m_proporcion), Interop.TwipsToPixels(6940 + PV, 0, m_proporcion), Interop.TwipsToPixels(2505 + PH, 1, m_proporcion));
            e.DrawLine(new Pen(color, (float)m_grosor1), Interop.TwipsToPixels(2160 + PV, 0, m_proporcion), Interop.TwipsToPixels(2910 + PH, 1, m_proporcion), Interop.TwipsToPixels(6940 + PV, 0, m_proporcion), Interop.TwipsToPixels(2910 + PH, 1, m_proporcion));
            e.DrawLine(new Pen(color, (float)m_grosor1), Interop.TwipsToPixels(2160 + PV, 0, m_proporcion), Interop.TwipsToPixels(3300 + PH, 1, m_proporcion), Interop.TwipsToPixels(6940 + PV, 0, m_proporcion), Interop.TwipsToPixels(3300 + PH, 1, m_proporcion));

            // Corner marks around the photo area, each with 300-twip arms. The left marks sit at x
            // 350 to 650 and the right marks 1430 twips further, at 1780 to 2080. The top arms
            // span y 540 to 840 and the bottom arms y 2710 to 3010, so the photo drawn later at x
            // 400, y 800 with size 1650 x 2100 falls inside them.
            float m_iniv = 350 + PV;
            float m_inih = 540 + PH;
            float m_finv = 650 + PV;
            float m_finh1 = 840 + PH;
            float m_finh2 = 3010 + PH;
            float m_finh3 = 2710 + PH;
            float m_iniv2 = m_iniv + 1430;
            float m_finv2 = m_finv + 1430;

            //Lineas de 1mm de Ancho
            e.DrawLine(new Pen(color, m_grosor1), Interop.TwipsToPixels(m_iniv, 0, m_proporcion), Interop.TwipsToPixels(m_inih, 1, m_proporcion), Interop.TwipsToPixels(m_finv, 0, m_proporcion), Interop.TwipsToPixels(m_inih, 1, m_proporcion));
            e.DrawLine(new Pen(color, m_grosor1), Interop.TwipsToPixels(m_iniv, 0, m_proporcion), Interop.TwipsToPixels(m_inih, 1, m_proporcion), Interop.TwipsToPixels(m_iniv, 0, m_proporcion), Interop.TwipsToPixels(m_finh1, 1, m_proporcion));
            e.DrawLine(new Pen(color, m_grosor1), Interop.TwipsToPixels(m_iniv2, 0, m_proporcion), Interop.TwipsToPixels(m_inih, 1, m_proporcion), Interop.TwipsToPixels(m_finv2, 0, m_proporcion), Interop.TwipsToPixels(m_inih, 1, m_proporcion));
            e.DrawLine(new Pen(color, m_grosor1), Interop.TwipsToPixels(m_finv2, 0, m_proporcion), Interop.TwipsToPixels(m_inih, 1, m_proporcion), Interop.TwipsToPixels(m_finv2, 0, m_proporcion), Interop.TwipsToPixels(m_finh1, 1, m_proporcion));
            e.DrawLine(new Pen(color, m_grosor1), Interop.TwipsToPixels(m_iniv, 0, m_proporcion), Interop.TwipsToPixels(m_finh2, 1, m_proporcion), Interop.TwipsToPixels(m_finv, 0, m_proporcion), Interop.TwipsToPixels(m_finh2, 1, m_proporcion));
            e.DrawLine(new Pen(color, m_grosor1), Interop.TwipsToPixels(m_iniv, 0, m_proporcion), Interop.TwipsToPixels(m_finh3, 1, m_proporcion), Interop.TwipsToPixels(m_iniv, 0, m_proporcion), Interop.TwipsToPixels(m_finh2, 1, m_proporcion));
            e.DrawLine(new Pen(color, m_grosor1), Interop.TwipsToPixels(m_iniv2, 0, m_proporcion), Interop.TwipsToPixels(m_finh2, 1, m_proporcion), Interop.TwipsToPixels(m_finv2, 0, m_proporcion), Interop.TwipsToPixels(m_finh2, 1, m_proporcion));
            e.DrawLine(new Pen(color, m_grosor1), Interop.TwipsToPixels(m_finv2, 0, m_proporcion), Interop.TwipsToPixels(m_finh3, 1, m_proporcion), Interop.TwipsToPixels(m_finv2, 0, m_proporcion), Interop.TwipsToPixels(m_finh2, 1, m_proporcion));

            int m_cvh = -40;

            int m_ctv = -5;
            int m_cbl = -20;

            // Type 2 prints the fixed country title here and the issue date further down. Any
            // other type prints m_tituloRev here and the revalidation date further down.
            if (trmPas.IdTipoTramite == 2)
            {
                font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                //Titulo Republica del Peru o Revalidación
                f_print(Interop.TwipsToPixels(2160 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(275 + PH, 1, m_proporcion), "REPUBLICA DEL PERU");
            }
            else
            {
                font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
                //Titulo Republica del Peru o Revalidación
                f_print(Interop.TwipsToPixels(2160 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(275 + PH, 1, m_proporcion), m_tituloRev);
            }
            font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            f_print(Interop.TwipsToPixels(650 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(500 + PH, 1, m_proporcion), "PASAPORTE");
            //Titulo  Pasaporte
          

            font = new System.Drawing.Font("Arial", 5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);

            // Each label sits just below the rule it names; for example, the rule at 945 gets its
            // label at 975 - 5 = 970. Labels at x 4780 start the right-hand column of the shared
            // rows.
            f_print(Interop.TwipsToPixels(2210 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(600 + m_ctv + PH, 1, m_proporcion), "PASAPORTE No. - PASSPORT No.");
            f_print(Interop.TwipsToPixels(2210 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(975 + m_ctv + PH, 1, m_proporcion), "APELLIDOS - SURNAMES");       
            f_print(Interop.TwipsToPixels(2210 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(1350 + m_ctv + PH, 1, m_proporcion), "NOMBRES - GIVEN NAMES");
            f_print(Interop.TwipsToPixels(2210 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(1725 + m_ctv + PH, 1, m_proporcion), "NACIONALIDAD - NATIONALITY");
            f_print(Interop.TwipsToPixels(2210 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(2125 + m_ctv + PH, 1, m_proporcion), "LUGAR DE NACIMIENTO - PLACE OF BIRTH");
            f_print(Interop.TwipsToPixels(4780 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(2125 + m_ctv + PH, 1, m_proporcion), "SEXO - SEX");
            f_print(Interop.TwipsToPixels(2210 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(2530 + m_ctv + PH, 1, m_proporcion), "DOCUMENTO DE IDENTIDAD No.");
            f_print(Interop.TwipsToPixels(4780 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(2530 + m_ctv + PH, 1, m_proporcion), "FECHA DE NACIMIENTO - DATE OF BIRTH");
            f_print(Interop.TwipsToPixels(2210 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(2930 + m_ctv + PH, 1, m_proporcion), "FECHA DE EMISION - DATE OF ISSUE");
            f_print(Interop.TwipsToPixels(4780 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(2930 + m_ctv + PH, 1, m_proporcion), "FECHA DE VENCIMIENTO - DATE OF EXPIRY");

            font = new System.Drawing.Font("Arial", 3.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            // The signature caption is placed at y 3870, below the grid and above the
            // machine-readable lines.
            f_print(Interop.TwipsToPixels(450 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(3870 + m_ctv + PH, 1, m_proporcion), "FIRMA DEL TITULAR - HOLDER'S SIGNATURE");


            Torbeto.Sim.Entidad.Imagen m_imgFotoRecortada;
            Image m_imagenFotoRecortada;

            //Foto
            if (trmPas.Pasaporte.ImagenesPersona.TryGetValue("F", out m_imgFotoRecortada))
            {
                if (m_imgFotoRecortada != null)
                {
                    m_imagenFotoRecortada = System.Drawing.Image.FromStream(new MemoryStream(m_imgFotoRecortada.ImagenPersona));
                    e.DrawImage(m_imagenFotoRecortada, Interop.TwipsToPixels(400 + PV, 0, m_proporcion), Interop.TwipsToPixels(800 + PH, 1, m_proporcion), Interop.TwipsToPixels(1650, 0, m_proporcion), Interop.TwipsToPixels(2100, 1, m_proporcion));

                    //Clone
                    if (trmPas.Pasaporte.ImagenesPersona.TryGetValue("X", out m_imgFotoRecortada))
                    {
                        if (m_imgFotoRecortada != null)
                        {
                            Image m_imagenFotoX = System.Drawing.Image.FromStream(new MemoryStream(m_imgFotoRecortada.ImagenPersona));
                            e.DrawImage(m_imagenFotoX, Interop.TwipsToPixels(5450 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(760 + PH, 1, m_proporcion), Interop.TwipsToPixels(1137, 0, m_proporcion), Interop.TwipsToPixels(1300, 1, m_proporcion));
                        }
                    }
                }
            }

            //Bonch
            if (trmPas.Pasaporte.ImagenesPersona.TryGetValue("M", out m_imgFotoRecortada))
            {
                if (m_imgFotoRecortada != null)
                {
                    // The M image is shrunk to at most 130 x 55 pixels and at most 1024 dpi. The
                    // stream is then rewound, because Redimensiona leaves it at the end, where
                    // FromStream would find no data.
                    MemoryStream m_mm = Redimensiona(new MemoryStream(m_imgFotoRecortada.ImagenPersona), 130, 55, 1024);
                    m_mm.Position = 0;

                    Image m_imgMarca = System.Drawing.Image.FromStream(m_mm);

                    m_imgMarca = ImageManipulation.ImagenAScala(m_imgMarca, Interop.TwipsToPixels(0, 0, m_proporcion), Interop.TwipsToPixels(0, 1, m_proporcion));
                    // Drawn at the size of the image that ImagenAScala returns, not in a fixed box
                    // like the photos.
                    e.DrawImage(m_imgMarca, Interop.TwipsToPixels(105 + PV, 0, m_proporcion), Interop.TwipsToPixels(3050 + PH, 1, m_proporcion), m_imgMarca.Width, m_imgMarca.Height);
                }
            }

            //Logo
            if (trmPas.Pasaporte.ImagenesPersona.TryGetValue("O", out m_imgFotoRecortada))
            {
                if (m_imgFotoRecortada != null)
                {
                    Image m_imgLogo = Image.FromStream(new MemoryStream(m_imgFotoRecortada.ImagenPersona));
                    // The logo is drawn at its own size, with its corner at x 2330 and y 3250 from
                    // the origin.
                    e.DrawImage(m_imgLogo, Interop.TwipsToPixels(2380 - 50 + PV, 0, m_proporcion), Interop.TwipsToPixels(3200 + 50 + PH, 1, m_proporcion));
                }
            }
            //Numeros en OCR del SN y Datos del Titular            
            font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            color = Color.Black;


            // Values print at x 2290 after the -40 shift, about 110 to 150 twips below their
            // labels. PERUANA is fixed text on the nationality row.
            f_printOCR(Interop.TwipsToPixels(2330 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(710 + PH, 1, m_proporcion), trmPas.PasNumero);
            f_printOCR(Interop.TwipsToPixels(2330 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(1880 + PH, 1, m_proporcion), "PERUANA");

            string loNacionalidad = "";

            // Sets the birthplace text printed on the place-of-birth row. For country code PER it
            // is the name of the birth ubigeo from UbigeoMaestro; for any other code it is the
            // country name from PaisMaestro. A code not found in the table leaves it empty.
            if (trmPas.Peruano.IdPaisNacimiento == "PER")
            {
                if (trmPas.Peruano.IdUbigeoNacimiento == null)
                {
                    // A missing ubigeo reloads the person from the remote service. The reloaded
                    // object replaces trmPas.Peruano, which changes the caller's TramitePas.
                    trmPas.Peruano = Globales.ServicioRemoto.PeruanoLeer(trmPas.IdPersona);
                }

                if (trmPas.Peruano.IdUbigeoNacimiento != null && Globales.UbigeoMaestro.ContainsKey(trmPas.Peruano.IdUbigeoNacimiento))
                {
                    loNacionalidad = Globales.UbigeoMaestro[trmPas.Peruano.IdUbigeoNacimiento].Nombre;
                }
                else
                {
                    loNacionalidad = "";
                }
            }
            else
            {
                if (Globales.PaisMaestro.ContainsKey(trmPas.Peruano.IdPaisNacimiento))
                {
                    loNacionalidad = Globales.PaisMaestro[trmPas.Peruano.IdPaisNacimiento].Nombre;
                }
                else
                {
                    loNacionalidad = "";
                }
            }

            // When the OBLEVAN flag is set, this result replaces the birthplace found from the
            // local master tables above.
            if (trmPas.Peruano.ConsOblevan == true)
            {
                // The first two characters of the OBLEVAN birthplace code must be digits. A shorter
                // or non-numeric code makes Substring or Convert.ToInt16 throw. A value above 25
                // is resolved as a province and anything else as a department.
                if (Convert.ToInt16(trmPas.Peruano.sidubigeonacimientoreniec.Substring(0, 2)) > 25)
                {//Es provincia

                    loNacionalidad = Globales.ServicioRemoto.UbigeoObtenerProvinciaOblevan(trmPas.Peruano.sidubigeonacimientoreniec); ;
                }
                else
                { //Es departamento
                    loNacionalidad = Globales.ServicioRemoto.UbigeoObtenerDepartamentoOblevan(trmPas.Peruano.sidubigeonacimientoreniec); ;
                }
            }

            // f_cad lets a null service result print as an empty field. Dates use "dd MMM yyyy"
            // with the current culture's month abbreviation, in upper case. FechaNacimiento, and
            // FechaRevalidacion for types other than 2, are read through .Value, which throws when
            // they are empty.
            f_printOCR(Interop.TwipsToPixels(2330 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(2270 + PH, 1, m_proporcion), f_cad(loNacionalidad).ToUpper());
            f_printOCR(Interop.TwipsToPixels(2330 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(2690 + PH, 1, m_proporcion), f_cad(trmPas.NumeroDoc));
            f_printOCR(Interop.TwipsToPixels(4860 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(2270 + PH, 1, m_proporcion), trmPas.Sexo);
            f_printOCR(Interop.TwipsToPixels(4860 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(2690 + PH, 1, m_proporcion), trmPas.FechaNacimiento.Value.ToString("dd MMM yyyy").ToUpper());
            f_printOCR(Interop.TwipsToPixels(2330 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(3050 + PH, 1, m_proporcion), trmPas.IdTipoTramite == 2 ? trmPas.Pasaporte.FechaEmision.ToString("dd MMM yyyy").ToUpper() : trmPas.Pasaporte.FechaRevalidacion.Value.ToString("dd MMM yyyy").ToUpper());
            f_printOCR(Interop.TwipsToPixels(4860 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(3050 + PH, 1, m_proporcion), trmPas.Pasaporte.FechaExpiracion.ToString("dd MMM yyyy").ToUpper());

            // The two machine-readable lines are printed at a 10-unit pitch, 350 twips apart,
            // below the signature caption.
            f_printOCR(Interop.TwipsToPixels(400 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(4150 + m_cbl + PH, 1, m_proporcion), trmPas.Pasaporte.OCRB1);
            f_printOCR(Interop.TwipsToPixels(400 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(4500 + m_cbl + PH, 1, m_proporcion), trmPas.Pasaporte.OCRB2);

            // The surname font size depends on the combined length before special-character
            // processing: up to 30 gives 12 pt, 31 to 33 gives 11, 34 to 38 gives 10, and over 38
            // gives 9. A 35-character surname therefore prints at 10 pt with an advance of 8.
            if (f_cad(trmPas.ApellidoPaterno.Trim() + " " + trmPas.ApellidoMaterno.Trim()).Length <= 30)
            {
                font = new System.Drawing.Font(font.Name, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }
            else if (f_cad(trmPas.ApellidoPaterno.Trim() + " " + trmPas.ApellidoMaterno.Trim()).Length >= 31 && f_cad(trmPas.ApellidoPaterno.Trim() + " " + trmPas.ApellidoMaterno.Trim()).Length <= 33)
            {
                font = new System.Drawing.Font(font.Name, 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }
            else if (f_cad(trmPas.ApellidoPaterno.Trim() + " " + trmPas.ApellidoMaterno.Trim()).Length >= 34 && f_cad(trmPas.ApellidoPaterno.Trim() + " " + trmPas.ApellidoMaterno.Trim()).Length <= 38)
            {
                font = new System.Drawing.Font(font.Name, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }
            else if (f_cad(trmPas.ApellidoPaterno.Trim() + " " + trmPas.ApellidoMaterno.Trim()).Length > 38)
            {
                font = new System.Drawing.Font(font.Name, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }

            // The printed text is the output of ProcesarCaracteresEspeciales, so its length can
            // differ from the length that chose the size.
            var m_apepat = LibSimPas.ProcesarCaracteresEspeciales(trmPas.ApellidoPaterno.Trim());
            var m_apemat = LibSimPas.ProcesarCaracteresEspeciales(trmPas.ApellidoMaterno.Trim());

            f_printOCR(Interop.TwipsToPixels(2330 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(1100 + PH, 1, m_proporcion), f_cad(f_cad(m_apepat.Trim() + " " + m_apemat.Trim())), font.Size - 2);

            // The É replacement is written back into trmPas.Nombre, so the caller's object changes
            // too.
            trmPas.Nombre = trmPas.Nombre.Replace("É", "E");
            // Given-name sizes: up to 27 gives 12 pt, 28 to 30 gives 11, 31 to 34 gives 10, and
            // over 35 gives 9. Exactly 35 matches only the last branch and gets 10 pt.
            if (f_cad(trmPas.Nombre).Trim().Length <= 27)
            {
                font = new System.Drawing.Font(font.Name, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }
            else if (f_cad(trmPas.Nombre).Trim().Length >= 28 && f_cad(trmPas.Nombre).Trim().Length <= 30)
            {
                font = new System.Drawing.Font(font.Name, 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }
            else if (f_cad(trmPas.Nombre).Trim().Length >= 31 && f_cad(trmPas.Nombre).Trim().Length <= 34)
            {
                font = new System.Drawing.Font(font.Name, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }
            else if (f_cad(trmPas.Nombre).Trim().Length > 35)
            {
                font = new System.Drawing.Font(font.Name, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }
            else if (f_cad(trmPas.Nombre).Trim().Length >= 28)
            {
                font = new System.Drawing.Font(font.Name, 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            }

            var m_nom = LibSimPas.ProcesarCaracteresEspeciales(trmPas.Nombre.Trim());

            f_printOCR(Interop.TwipsToPixels(2330 + m_cvh + PV, 0, m_proporcion), Interop.TwipsToPixels(1490 + PH, 1, m_proporcion), f_cad(m_nom).Trim(), font.Size - 2);
            // Puts 12 pt OCR-B back into the static font, which stays set after the method
            // returns.
            font = new System.Drawing.Font("OCR-B-10 BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        }
    }
}
#pragma warning restore 0612
