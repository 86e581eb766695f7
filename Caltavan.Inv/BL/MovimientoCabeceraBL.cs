/*
 * Queries the v_movimiento view. The seal and unit searches share one filtered query and differ
 * only in a fixed extra condition. ConsultaMovimiento returns the detail rows of one movement.
 */
using System;
using System.Data;
using Npgsql;

namespace Caltavan.Inv.BL
{
    public class MovimientoCabeceraBL
    {
        public DataTable MovimientoPrecintos(string numeroUC, DateTime fechaInicio, DateTime fechaFin)
        {
            // Passing 0 turns off the movement-type filter, so seals of every type match.
            return Movimientos("numero_precinto IS NOT NULL", numeroUC, 0, fechaInicio, fechaFin);
        }

        public DataTable MovimientoUC(string numeroUC, int tipoMovimiento, DateTime fechaInicio, DateTime fechaFin)
        {
            return Movimientos("TRUE", numeroUC, tipoMovimiento, fechaInicio, fechaFin);
        }

        public DataTable ConsultaMovimiento(int idMovimiento)
        {
            return Conexion.Consultar("SELECT * FROM v_movimiento WHERE id_movimiento = @idMovimiento ORDER BY id_movimiento_detalle",
                new NpgsqlParameter("idMovimiento", idMovimiento));
        }

        private DataTable Movimientos(string condicion, string numeroUC, int tipoMovimiento, DateTime fechaInicio, DateTime fechaFin)
        {
            // The pages send DateTime.MinValue for an empty end date: no bound then; otherwise its whole day counts.
            DateTime fin = fechaFin == DateTime.MinValue ? DateTime.MaxValue : fechaFin.Date.AddDays(1);
            // The condition text is concatenated into the SQL, and only the two literals above
            // reach it. Unit number '' and type 0 mean "any". For example, fechaFin 15/03/2024
            // gives fin 16/03/2024 00:00, so fecha < fin keeps all of the 15th.
            return Conexion.Consultar("SELECT * FROM v_movimiento WHERE " + condicion
                + " AND (@numeroUC = '' OR numero_uc = @numeroUC) AND (@tipoMovimiento = 0 OR id_tipo_movimiento = @tipoMovimiento)"
                + " AND fecha >= @fechaInicio AND fecha < @fechaFin ORDER BY fecha, id_movimiento_detalle",
                new NpgsqlParameter("numeroUC", numeroUC ?? string.Empty), new NpgsqlParameter("tipoMovimiento", tipoMovimiento),
                new NpgsqlParameter("fechaInicio", fechaInicio), new NpgsqlParameter("fechaFin", fin));
        }
    }
}
