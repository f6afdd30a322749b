/*
 * Declares ResNetType, an enum with the two values In and Out.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace Fennetro.Resource
{
    public enum ResNetType
    {
        In,
        Out,
    }
}
