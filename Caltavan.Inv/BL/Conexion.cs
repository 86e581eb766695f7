/*
 * Runs one parameterized query on the INVENTARIO connection and returns a detached DataTable;
 * every BL class here reads through it.
 */
using System.Configuration;
using System.Data;
using Npgsql;

namespace Caltavan.Inv.BL
{
    internal static class Conexion
    {
        public static DataTable Consultar(string sql, params NpgsqlParameter[] parametros)
        {
            using (NpgsqlConnection conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["INVENTARIO"].ConnectionString))
            using (NpgsqlCommand comando = new NpgsqlCommand(sql, conexion))
            {
                comando.Parameters.AddRange(parametros);
                DataTable dt = new DataTable();
                // Fill opens the closed connection itself and closes it again, so no Open call is
                // needed.
                new NpgsqlDataAdapter(comando).Fill(dt);
                return dt;
            }
        }
    }
}
