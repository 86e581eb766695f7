/*
 * Checks login credentials against usuario and page permissions against usuario_pagina.
 */
using System;
using System.Data;
using Caltavan.Inv.BE;
using Npgsql;

namespace Caltavan.Inv.BL
{
    public class UsuarioBL
    {
        public UsuarioBE ValidarUsuario(string usuario, string clave)
        {
            // The password is compared inside the database: pgcrypto's crypt hashes the given
            // clave using the stored hash as salt, so a row matches only when the hashes agree.
            DataTable dt = Conexion.Consultar("SELECT id_usuario FROM usuario WHERE usuario = @usuario AND clave = crypt(@clave, clave)",
                new NpgsqlParameter("usuario", usuario), new NpgsqlParameter("clave", clave));
            // No match gives null, which Login treats as a failed login.
            if (dt.Rows.Count == 0)
                return null;
            return new UsuarioBE { IdUsuario = Convert.ToInt32(dt.Rows[0]["id_usuario"]) };
        }

        public bool TieneAcceso(int idUsuario, string pagina)
        {
            return Conexion.Consultar("SELECT 1 FROM usuario_pagina WHERE id_usuario = @idUsuario AND pagina = @pagina",
                new NpgsqlParameter("idUsuario", idUsuario), new NpgsqlParameter("pagina", pagina)).Rows.Count > 0;
        }
    }
}
