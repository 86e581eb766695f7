/*
 * Reads rows of unidad_inventariada, either one unit by id or every unit that matches a set of
 * optional filters.
 */
using System.Data;
using Npgsql;

namespace Caltavan.Inv.BL
{
    public class InventarioCabeceraBL
    {
        public DataTable ConsultaUCCodigoBarrasList(string numeroUC, int fondoDoc, int seccion, int serie, int subserie)
        {
            // A filter is skipped when it holds its empty value: '' for the unit number (null
            // becomes '' first) and 0 for each number. For example, numeroUC '' with fondoDoc 1
            // gives every unit of fondo_doc 1, ordered by numero_uc.
            return Conexion.Consultar("SELECT * FROM unidad_inventariada WHERE (@numeroUC = '' OR numero_uc = @numeroUC)"
                + " AND (@fondoDoc = 0 OR fondo_doc = @fondoDoc) AND (@seccion = 0 OR seccion = @seccion)"
                + " AND (@serie = 0 OR serie = @serie) AND (@subserie = 0 OR subserie = @subserie) ORDER BY numero_uc",
                new NpgsqlParameter("numeroUC", numeroUC ?? string.Empty), new NpgsqlParameter("fondoDoc", fondoDoc),
                new NpgsqlParameter("seccion", seccion), new NpgsqlParameter("serie", serie), new NpgsqlParameter("subserie", subserie));
        }

        public DataTable ConsultaUCCodigoBarras(int idUnidadInventariada)
        {
            return Conexion.Consultar("SELECT * FROM unidad_inventariada WHERE id_unidad_inventariada = @idUnidadInventariada",
                new NpgsqlParameter("idUnidadInventariada", idUnidadInventariada));
        }
    }
}
