/*
 * Two kinds of application the code tells apart: server or client.
 */
namespace ElviRen {
    public enum QuamelinAppType {
        ServerApp,
        ClientApp
    }
}
