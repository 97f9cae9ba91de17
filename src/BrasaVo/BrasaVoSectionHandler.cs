/*
 * Turns a configuration section into a List<ClientApp>, the type TokenAuth.Check expects from the
 * AlvorioServiceClientApp section. Each child node with an AppKey attribute becomes one entry in
 * document order, and a missing AppSecret or AppName becomes an empty string.
 */
using System.Configuration;
using System.Xml;
using System.Collections.Generic;
namespace BrasaVo
{
    public class BrasaVoSectionHandler : IConfigurationSectionHandler
    {
        #region IConfigurationSectionHandler
        public object Create(object parent, object configContext, XmlNode section)
        {
            List<ClientApp> lstClientApp = new List<ClientApp>();
            string AppKey = string.Empty;
            string AppSecret = string.Empty;
            string AppName = string.Empty;
            foreach (XmlNode node in section.ChildNodes)
            {
                // Child nodes without an AppKey attribute are skipped and add nothing to the list.
                if (node.Attributes["AppKey"] != null)
                {
                    AppKey = node.Attributes["AppKey"].Value;
                    if (node.Attributes["AppSecret"] != null)
                    {
                        AppSecret = node.Attributes["AppSecret"].Value;
                    }
                    else
                    {
                        // The variables are shared across iterations, so this reset matters:
                        // without it, an entry lacking AppSecret would inherit the previous
                        // entry's secret.
                        AppSecret = string.Empty;
                    }
                    if (node.Attributes["AppName"] != null)
                    {
                        AppName = node.Attributes["AppName"].Value;
                    }
                    else
                    {
                        AppName = string.Empty;
                    }
                    // Duplicate AppKeys are each added, and lookups that use Find see only the
                    // first.
                    lstClientApp.Add(new ClientApp
                    {
                        AppKey = AppKey,
                        AppSecret = AppSecret,
                        AppName = AppName
                    });
                }
            }
            return lstClientApp;
        }
        #endregion
    }
}
