/*
 * Describes one server connection: name, authentication type, user, password, and an Id derived
 * from them. Instances are built from values, from a server element in the lowercase attribute
 * format ConfigLoader writes, or filled by Load from an element in the capitalized format Save
 * writes. Properties have private setters, so values change only through the constructors and
 * Load. ToString returns the Id.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using DbDiff.Common.Helper;

namespace DbDiff.Common.Model
{
    [Serializable]
    public class RegisteredServer : ICloneable
    {
        private string _id;
        private string _name;
        private AuthType _authType;
        private string _user;
        private string _password;

        /// <summary>
        /// Leaves Id empty instead of deriving it, unlike the other constructors.
        /// </summary>
        public RegisteredServer()
        {
            this.Name = string.Empty;
            this.AuthType = AuthType.Win;
            this.User = string.Empty;
            this.Password = string.Empty;
            this.Id = string.Empty;
        }

        public RegisteredServer(string serverName)
        {
            this.Name = serverName;
            this.AuthType = AuthType.Win;
            this.User = string.Empty;
            this.Password = string.Empty;
            this.Id = CreateRegisteredServerId(this.Name, this.AuthType, this.User, this.Password);
        }

        public RegisteredServer(string serverName, AuthType authType, string user, string password)
        {
            this.Id = CreateRegisteredServerId(serverName, authType, user, password);
            this.Name = serverName;
            this.AuthType = authType;
            this.User = user;
            this.Password = password;
        }

        public RegisteredServer(XmlNode configNode)
        {
            // Every failure in here, the null check included, leaves as a DbDiffException with the
            // cause as inner exception.
            try
            {
                if (configNode == null)
                {
                    throw new ArgumentNullException("configNode");
                }

                this.Name = XmlHelper.GetAttributeValue(configNode, "name", true);
                // Unlike Load, this parse is case-sensitive, so the attribute must match the enum
                // name exactly.
                string authType = XmlHelper.GetAttributeValue(configNode, "authtype", DiffClientDefaults.AUTHTYPEDEFAULT.ToString());
                this.AuthType = (AuthType)Enum.Parse(typeof(AuthType), authType);
                this.User = XmlHelper.GetAttributeValue(configNode, "user", string.Empty);
                this.Password = XmlHelper.GetAttributeValue(configNode, "password", string.Empty);
                // A stored id attribute wins; without one, the Id is rebuilt from the values just
                // read, which is what happens for entries ConfigLoader saved, since it writes no
                // id.
                this.Id = XmlHelper.GetAttributeValue(configNode, "id", CreateRegisteredServerId(this.Name, this.AuthType, this.User, this.Password));
            }
            catch (Exception exe)
            {
                throw new DbDiffException("Invalid registeredserver configuration!", exe);
            }
        }

        public string Id 
        {
            get { return _id; }
            private set { _id = value; }
        }

        public string Name 
        {
            get { return _name; }
            private set { _name = value; }
        }

        public AuthType AuthType 
        {
            get { return _authType; }
            private set { _authType = value; }
        }

        public string User 
        {
            get { return _user; }
            private set { _user = value; }
        }

        public string Password 
        {
            get { return _password; }
            private set { _password = value; }
        }

        /// <summary>
        /// Builds the Id from the connection values, never from the password. Server db01 with Sql
        /// and user app gives "db01 : Sql : app", with Win gives "db01 : Win", and with Azure gives
        /// "tcp:db01.database.windows.net" whatever the user is. Any other auth type gives an empty
        /// string.
        /// </summary>
        public static string CreateRegisteredServerId(string server, AuthType authType, string user, string password)
        {
            switch (authType)
            {
                case AuthType.Sql:
                    return string.Format("{0} : {1} : {2}", server, authType, user);
                case AuthType.Win:
                    return string.Format("{0} : {1}", server, authType);
                case AuthType.Azure:
                    return string.Format(@"tcp:{0}.database.windows.net", server);
            }
            return string.Empty;
        }

        #region ICloneable Members

        /// <summary>
        /// The copy gets a freshly derived Id, so an Id taken from an id attribute or set by Load
        /// is not carried over.
        /// </summary>
        public object Clone()
        {
            return new RegisteredServer(Name, AuthType, User, Password);
        }

        #endregion

        #region Save
        /// <summary>
        /// Writes capitalized element and attribute names, the form Load reads; this differs from
        /// the lowercase server format ConfigLoader uses.
        /// </summary>
        public void Save(XmlWriter writer)
        {
            writer.WriteStartElement("Server");
            writer.WriteAttributeString("Id", this.Id);
            writer.WriteAttributeString("Name", this.Name);
            writer.WriteAttributeString("AuthType", this.AuthType.ToString());
            writer.WriteAttributeString("User", this.User);
            writer.WriteAttributeString("Password", this.Password);
            writer.WriteEndElement();
        }
        #endregion

        #region Load

        public void Load(XmlNode serverNode)
        {
            if (serverNode == null)
            {
                throw new ArgumentNullException("serverNode");
            }

            this.Id = XmlHelper.GetAttributeValue(serverNode, "Id");
            this.Name = XmlHelper.GetAttributeValue(serverNode, "Name");

            // Parsing ignores case; any failure, an empty value included, becomes an
            // ApplicationException without the original cause.
            try
            {
                string authType = XmlHelper.GetAttributeValue(serverNode, "AuthType");
                this.AuthType = (AuthType)Enum.Parse(typeof(AuthType), authType, true);
            }
            catch
            {
                throw new ApplicationException("Invalid or empty RegisteredServer.AuthType");
            }

            this.User = XmlHelper.GetAttributeValue(serverNode, "User");
            this.Password = XmlHelper.GetAttributeValue(serverNode, "Password");
        }
        #endregion

        /// <summary>
        /// The Id is the display text, so two servers with equal Ids print alike.
        /// </summary>
        public override string ToString()
        {
            return this.Id;
        }
    }
}
