/*
 * Class-level attribute that stores a registrator method name, given to the constructor as a
 * string and exposed read-only; the name is kept as given, without any check.
 */
using System;

namespace DevExpress.XtraEditors.Registrator {
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItem : System.Attribute {
        readonly string registratorMethodName;
        public UserRepositoryItem(string registratorMethodName)
            : base() {
            this.registratorMethodName = registratorMethodName;
        }

        public string RegistratorMethodName { get { return registratorMethodName; } }
    }
}
