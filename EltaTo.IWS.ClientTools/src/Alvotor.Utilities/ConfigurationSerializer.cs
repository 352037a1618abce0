using System;

namespace Alvotor.Utilities.ConfigurationSerializer
{
    /// <summary>
    /// Marks a class whose settings are stored in a configuration, under a name and a namespace.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RobustConfigurationContractAttribute : Attribute
    {
        private string _name = "";
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _namespace = "";
        public string Namespace
        {
            get { return _namespace; }
            set { _namespace = value; }
        }
    }

    /// <summary>
    /// Marks a property stored in a configuration.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RobustConfigurationMemberAttribute : Attribute
    {
    }
}
