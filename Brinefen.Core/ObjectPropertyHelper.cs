using System;

namespace Brinefen.Core
{
    public static class ObjectPropertyHelper
    {
        /// <summary> 
        /// Sets the value of a property on the provided root object. The property may be a direct property on the root object or as nested properties if the path is provided to the property. 
        /// <example> 
        /// <code> 
        /// var model = new Model 
        /// { 
        ///     ClaimInfo = new Claim() 
        /// }; //returns model.SomeProperty.SubProperty 
        /// Helper.SetProperty(model, "SomeProperty.SubProperty", "11.31"); 
        /// </code> 
        /// </example> 
        /// </summary> 
        /// <param name="root">The root.</param> 
        /// <param name="propertyName">The property path.</param> 
        /// <param name="value">New value of the property.</param> 
        public static void SetProperty(this object root, string propertyName, string value)
        {
            // The path is split at the first dot and the rest recurses. For example, "A.B.C" sets
            // property C on root.A.B.
            var index = propertyName.IndexOf('.');
            if (index >= 0)
            {
                var rootPropName = propertyName.Substring(0, index);
                // If a middle segment is unknown or its value is null, this throws
                // NullReferenceException rather than the ApplicationException below.
                var child = root.GetType().GetProperty(rootPropName).GetValue(root, null);
                var childProp = propertyName.Substring(index + 1);
                SetProperty(child, childProp, value);
            }
            else
            {
                var p = root.GetType().GetProperty(propertyName);
                if (p == null)
                {
                    throw new ApplicationException(string.Format("Unknown model property '{1}'. Cannot set value='{0}'", value, propertyName));
                }

                // The string is assigned unconverted, so the target property must be of type
                // string. Any other type makes SetValue throw.
                p.SetValue(root, value, null);
            }
        }
        /// <summary>
        /// Follows the same path rules and failure cases as SetProperty. The value comes back
        /// boxed.
        /// </summary>
        public static object GetProperty(this object root, string propertyName)
        {
            var index = propertyName.IndexOf('.');
            if (index >= 0)
            {
                var rootPropName = propertyName.Substring(0, index);
                var child = root.GetType().GetProperty(rootPropName).GetValue(root, null);
                var childProp = propertyName.Substring(index + 1);
                return GetProperty(child, childProp);
            }
            else
            {
                var p = root.GetType().GetProperty(propertyName);
                if (p == null)
                {
                    throw new ApplicationException(string.Format("Unknown model property '{0}'", propertyName));
                }

                return p.GetValue(root, null);
            }
        }

    }
}
