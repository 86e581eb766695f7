/*
 * Carries the id of a logged-in user, which Login stores in the session.
 */
namespace Caltavan.Inv.BE
{
    public class UsuarioBE
    {
        public int IdUsuario { get; set; }
    }
}
