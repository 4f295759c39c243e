// Stand-in for the engine's keyboard keys.
namespace TaleWorlds.InputSystem
{
    public enum InputKey
    {
        Escape,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }
}
