using System.Collections.Generic;
using UnityEngine;

namespace MISANOR
{
    /// <summary>
    /// Keeps the control points of a curve; nothing evaluates it yet.
    /// </summary>
    public class GenericSplineFunction
    {
        List<Vector3> points = new List<Vector3>();

        public void AddPoint(Vector3 point, bool lastPoint)
        {
            points.Add(point);
        }
    }
}
