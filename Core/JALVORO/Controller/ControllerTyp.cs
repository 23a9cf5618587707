/*
 * Distinguishes a server controller (0) from a client controller (1).
 */
namespace JALVORO.Controller
{
    public enum ControllerTyp
    {
        Server = 0,
        Client = 1,
    }
}
