/*
 * Lists four alignment choices: Left, Center, ScreenCenter and Right.
 */
namespace SyumasGen {
    enum Align {
        Left,
        Center,				// EBhEΰC³μνΝθ·ιΰ
        ScreenCenter,		// XN[ΜΌΙπB
        Right,
    };
}
