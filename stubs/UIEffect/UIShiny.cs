// Stand-in for UIEffect's UIShiny (not its code): the shine effect on a UI graphic, switched on and
// off through enabled; nothing is drawn.
using UnityEngine;

namespace Coffee.UIExtensions
{
    public class UIShiny : Behaviour { }
}
