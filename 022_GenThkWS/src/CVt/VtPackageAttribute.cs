using System;

namespace GenThk.WS.CVt
{
    /// <summary>
    /// Marks a class whose table definitions SrvVeriTabaniSV creates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class VtPackageAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks the method that returns a table definition; Sira is its order within the class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class VtMetotAttribute : Attribute
    {
        public int Sira { get; private set; }

        public VtMetotAttribute(int sira)
        {
            Sira = sira;
        }
    }
}
