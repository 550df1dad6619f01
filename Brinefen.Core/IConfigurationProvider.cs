/*
 * Contract for sources that yield a typed configuration object plus a description of its origin.
 */
namespace Brinefen.Core
{
    #region Using Directives
    using System;
    #endregion

    public interface IConfigurationProvider
    { 
        TConfigData GetConfiguration<TConfigData>();

        String ConfigurationSourceInfo{get;}
    }

}
