/*
 * Checks that a BioDocumento built from a reader document copies its identity fields, turns its
 * six-digit yymmdd dates into DateTime values and rejects a malformed date with an exception.
 * Every test builds the same reader document through Documento and changes only the expiration
 * text.
 */
using System;
using System.Collections.Generic;
using pr;
using Torbeto.Sim.Entidad;
using Xunit;

namespace Torbeto.Sim.Entidad.Tests
{
    // BioDocumento filling itself from a passport reader document (prdotnet7 stand-in).
    public class BioDocumentoTests
    {
        /// <summary>
        /// Builds a reader document with fixed identity fields and the given expiration text. The
        /// raw document type is empty, so the type asserted later must come from elsewhere. Birth
        /// date 850615 reads as year 85, month 06, day 15.
        /// </summary>
        static prDoc Documento(string expiracion)
        {
            return new prDoc(new Dictionary<prDocField, string>
            {
                { prDocField.prDFIdNumber, "AB123456" },
                { prDocField.prDFRawDocType, "" },
                { prDocField.prDFIssuingState, "COL" },
                { prDocField.prDFSurname, "PEREZ" },
                { prDocField.prDFGivenNames, "ANA" },
                { prDocField.prDFNationality, "COL" },
                { prDocField.prDFExpirationDate, expiracion },
                { prDocField.prDFBirthDate, "850615" },
                { prDocField.prDFGender, "F" },
                { prDocField.prDFLine1, "P<COL" },
            });
        }

        [Fact]
        public void LeeElDocumentoDelLectorYTomaElTipoDeLaLineaMrz()
        {
            var doc = new BioDocumento(Documento("281231"));

            Assert.Equal("AB123456", doc.NumeroDocumento);
            Assert.Equal("COL", doc.PaisDocumento);
            Assert.Equal("PEREZ", doc.Apellidos);
            Assert.Equal("ANA", doc.Nombres);
            Assert.Equal("F", doc.Sexo);
            // 281231 split as yymmdd gives year 28, month 12, day 31, so 31 December 2028.
            Assert.Equal(new DateTime(2028, 12, 31), doc.FechaExpiracion);
            Assert.Equal(new DateTime(1985, 6, 15), doc.FechaNacimiento);
            // The reader gave no document type: it comes from MRZ line 1 without its '<' fillers.
            Assert.Equal("PCOL", doc.TipoDocumento);
        }

        // A passport expiring past the calendar's two-digit year maximum (2029) is still valid, not
        // a document that expired a century ago.
        [Fact]
        public void UnPasaporteQueVenceEnLosAnios2030NoQuedaVencido()
        {
            var doc = new BioDocumento(Documento("351231"));

            // In one document the expiration year 35 must land in 2035 while the birth year 85
            // lands in 1985, so the two dates are not placed in their century by one shared pivot.
            Assert.Equal(new DateTime(2035, 12, 31), doc.FechaExpiracion);
            Assert.Equal(new DateTime(1985, 6, 15), doc.FechaNacimiento);
        }

        [Fact]
        public void UnaFechaMalFormadaRechazaElDocumento()
        {
            // 281331 has month 13, so the date cannot parse. Assert.Throws requires exactly
            // Exception, so throwing a derived exception type would fail this test.
            var ex = Assert.Throws<Exception>(() => new BioDocumento(Documento("281331")));

            // Only the leading rejection text and the fragment carrying the raw value are fixed;
            // the rest of the message is free.
            Assert.StartsWith("Dato inválido en el documento.", ex.Message);
            Assert.Contains("aammdd incorrecto. 281331", ex.Message);
        }
    }
}
