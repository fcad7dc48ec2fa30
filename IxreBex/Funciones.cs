/*
 * Builds a tree of one order line's article, its ingredients and their nested components from
 * tblModifComanda, shows it as indented JSON in a modal form and returns the same JSON. A COM
 * client calls Despliega with a JSON request carrying the connection string and the keys of the
 * line: table, order number, line number and article. Despliega fills the root clsDespliega from
 * the row whose INGREDIENTE equals the article and adds each other row as a child, whose own
 * children Renglon collects recursively. Every text value put inside quotes in the SQL passes
 * through Escapa first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using System.Data;
using FenvoTor.Clases;
using MySql.Data.MySqlClient;

namespace IxreBex
{
    /// <summary>
    /// The COM attributes let non-.NET clients create this class by the ProgId "IxreBex.Funciones"
    /// under a fixed class identifier, so changing the Guid breaks existing registrations.
    /// </summary>
    [ComVisible(true)]
    [Guid("A1523947-B89C-4D3F-8E7C-1234567890AB")]
    [ProgId("IxreBex.Funciones")]
    public class Funciones
    {
        public string Despliega(string json)
        {
            var dataJS = JsonConvert.DeserializeObject<clsBusca>(json);
            // The connection string goes into a static field, so it is shared by the whole process
            // and must be set before the first query below.
            clsBaseDatos.cxnBD = dataJS.cnx;
            clsDespliega Ingredientes = new clsDespliega();
            clsBaseDatos db = new clsBaseDatos();
            // DISTINCT drops identical rows, so an ingredient recorded twice with the same values
            // appears once in the tree.
            DataTable dtIngredientes = db.datatableBD($"SELECT DISTINCT * FROM tblModifComanda WHERE COD_MESA = '{Escapa(dataJS.COD_MESA)}' AND NUM_COM = {dataJS.NUM_COM} AND NUM_REN = {dataJS.NUM_REN} AND COD1_ART = '{Escapa(dataJS.COD1_ART)}'");
            Ingredientes.NOTAS = db.stringValor($"SELECT NOTA_COM FROM tblcomandas WHERE COD_MESA = '{Escapa(dataJS.COD_MESA)}' AND NUM_COM = {dataJS.NUM_COM} AND NUM_REN = {dataJS.NUM_REN} AND COD1_ART = '{Escapa(dataJS.COD1_ART)}'");
            // When rows exist, both branches build the tree the same way; the note read here only
            // decides which branch runs.
            if (Ingredientes.NOTAS.Length>0 && dtIngredientes.Rows.Count>0)
            {
                foreach (DataRow item in dtIngredientes.Rows)
                {
                    // The row whose INGREDIENTE equals the requested article describes the article
                    // itself and fills the root fields, while every other row becomes a child
                    // node.
                    if (dataJS.COD1_ART != item["INGREDIENTE"].ToString())
                    {
                        DataTable Ing = db.datatableBD($"SELECT * FROM tblModifComanda WHERE MODIFICABLE = 1 AND COD_MESA = '{Escapa(dataJS.COD_MESA)}' AND NUM_COM = {dataJS.NUM_COM} AND NUM_REN = {dataJS.NUM_REN} AND COD1_ART = '{Escapa(item["INGREDIENTE"].ToString())}'");
                        // Modifiable components are preferred; only when there are none and this
                        // row is not marked "0" are all of the ingredient's rows taken, otherwise
                        // the child gets an empty list.
                        if (Ing.Rows.Count == 0 && item["Modificable"].ToString() != "0")
                            Ing = db.datatableBD($"SELECT * FROM tblModifComanda WHERE COD_MESA = '{Escapa(dataJS.COD_MESA)}' AND NUM_COM = {dataJS.NUM_COM} AND NUM_REN = {dataJS.NUM_REN} AND COD1_ART = '{Escapa(item["INGREDIENTE"].ToString())}'");
                        // The casts unbox CANT_ING, so the column must hold a decimal; a null or
                        // other numeric type throws InvalidCastException.
                        Ingredientes.lista.Add(new clsDespliegaIng
                        {
                            CANT_ING = (decimal)item["CANT_ING"],
                            DES_ART = db.stringValor($"SELECT DES1_ART FROM tblCatArticulos WHERE COD1_ART = '{Escapa(item["INGREDIENTE"].ToString())}'"),
                            lista = Renglon(Ing)
                        });
                        continue;
                    }
                    Ingredientes.CANT_ING = (decimal)item["CANT_ING"];
                    Ingredientes.DES_ART = db.stringValor($"SELECT DES1_ART FROM tblCatArticulos WHERE COD1_ART = '{Escapa(item["INGREDIENTE"].ToString())}'");
                    Ingredientes.NUM_COM = dataJS.NUM_COM;
                    Ingredientes.NOTAS = db.stringValor($"SELECT NOTA_COM FROM tblcomandas WHERE COD_MESA = '{Escapa(dataJS.COD_MESA)}' AND NUM_COM = {dataJS.NUM_COM} AND NUM_REN = {dataJS.NUM_REN} AND COD1_ART = '{Escapa(dataJS.COD1_ART)}'");
                }
            }
            else
            {
                if (dtIngredientes.Rows.Count > 0)
                {
                    foreach (DataRow item in dtIngredientes.Rows)
                    {
                        if (dataJS.COD1_ART != item["INGREDIENTE"].ToString())
                        { 
                            DataTable Ing = db.datatableBD($"SELECT * FROM tblModifComanda WHERE MODIFICABLE = 1 AND  COD_MESA = '{Escapa(dataJS.COD_MESA)}' AND NUM_COM = {dataJS.NUM_COM} AND NUM_REN = {dataJS.NUM_REN} AND COD1_ART = '{Escapa(item["INGREDIENTE"].ToString())}'");
                            if (Ing.Rows.Count == 0 && item["Modificable"].ToString() != "0")
                                Ing = db.datatableBD($"SELECT * FROM tblModifComanda WHERE COD_MESA = '{Escapa(dataJS.COD_MESA)}' AND NUM_COM = {dataJS.NUM_COM} AND NUM_REN = {dataJS.NUM_REN} AND COD1_ART = '{Escapa(item["INGREDIENTE"].ToString())}'");
                            Ingredientes.lista.Add(new clsDespliegaIng
                            {
                                CANT_ING = (decimal)item["CANT_ING"],
                                DES_ART = db.stringValor($"SELECT DES1_ART FROM tblCatArticulos WHERE COD1_ART = '{Escapa(item["INGREDIENTE"].ToString())}'"),
                                lista = Renglon(Ing)
                            });
                            continue;
                        }
                        Ingredientes.CANT_ING = (decimal)item["CANT_ING"];
                        Ingredientes.DES_ART = db.stringValor($"SELECT DES1_ART FROM tblCatArticulos WHERE COD1_ART = '{Escapa(item["INGREDIENTE"].ToString())}'");
                        Ingredientes.NUM_COM = dataJS.NUM_COM;
                        Ingredientes.NOTAS = db.stringValor($"SELECT NOTA_COM FROM tblcomandas WHERE COD_MESA = '{Escapa(dataJS.COD_MESA)}' AND NUM_COM = {dataJS.NUM_COM} AND NUM_REN = {dataJS.NUM_REN} AND COD1_ART = '{Escapa(dataJS.COD1_ART)}'");
                    }
                }
                else
                {
                    // With no modifier rows the quantity comes from tblrenmesas; prefixing "0"
                    // turns an empty result into "0", giving 0, and "2.5" into "02.5", giving 2.5.
                    Ingredientes.CANT_ING = Convert.ToDecimal("0"+ db.stringValor($"SELECT CAN_PRO FROM tblrenmesas WHERE COD_MESA = '{Escapa(dataJS.COD_MESA)}' AND NUM_COM = {dataJS.NUM_COM} AND NUM_REN = {dataJS.NUM_REN} AND COD1_ART = '{Escapa(dataJS.COD1_ART)}'"));
                    Ingredientes.DES_ART = db.stringValor($"SELECT DES1_ART FROM tblCatArticulos WHERE COD1_ART = '{Escapa(dataJS.COD1_ART)}'");
                    Ingredientes.NUM_COM = dataJS.NUM_COM;
                }
            }
            FrmDespleiga fr = new FrmDespleiga();
            fr.json_= JsonConvert.SerializeObject(Ingredientes, Newtonsoft.Json.Formatting.Indented);
            // ShowDialog blocks until the user closes the form, so the method returns only
            // afterwards.
            fr.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            fr.Dispose();
            return JsonConvert.SerializeObject(Ingredientes, Newtonsoft.Json.Formatting.Indented);
        }
        /// <summary>
        /// Turns each row of a component table into a node and recurses into that row's INGREDIENTE
        /// to find its own components.
        /// </summary>
        private List<clsDespliegaIng> Renglon(DataTable Ingredientes) {
            List<clsDespliegaIng> Ing = new List<clsDespliegaIng>();
            clsBaseDatos db = new clsBaseDatos();
            foreach (DataRow item in Ingredientes.Rows)
            {
                // A row whose INGREDIENTE is its own article describes that ingredient itself,
                // as on the root node, and is no child of it. Recursion has no depth limit and no
                // visited set, so a component that lists an ancestor as an INGREDIENTE never returns.
                if (item["INGREDIENTE"].ToString() == item["COD1_ART"].ToString()) continue;
                // The child query reuses this row's own table, order and line keys, so the whole
                // tree stays within one order line.
                DataTable Componentes = db.datatableBD($"SELECT * FROM tblModifComanda WHERE COD_MESA = '{Escapa(item["COD_MESA"].ToString())}' AND NUM_COM = {item["NUM_COM"].ToString()} AND NUM_REN = {item["NUM_REN"].ToString()} AND COD1_ART = '{Escapa(item["INGREDIENTE"].ToString())}'");
                Ing.Add(new clsDespliegaIng
                {
                    CANT_ING = (decimal)item["CANT_ING"],
                    DES_ART = db.stringValor($"SELECT DES1_ART FROM tblCatArticulos WHERE COD1_ART = '{Escapa(item["INGREDIENTE"].ToString())}'"),
                    lista = Renglon(Componentes)
                });
            }
            return Ing;
        }
        /// <summary>
        /// A null value becomes an empty string; other values are converted to text and escaped by
        /// MySqlHelper so quotes and backslashes cannot end the surrounding quoted SQL literal.
        /// </summary>
        private static string Escapa(object valor)
        {
            if (valor == null)
                return "";
            return MySqlHelper.EscapeString(valor.ToString());
        }
    }
}
