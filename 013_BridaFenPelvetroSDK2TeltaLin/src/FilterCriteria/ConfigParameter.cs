/*
 * Carries a configuration string and a LoadFromUnit flag; the constructor sets both, and only the
 * string can be changed afterwards.
 */
using System;

namespace BridaFen.PelvetroSDK2.TeltaLin.FilterCriteria
{
 internal class ConfigParameter : GenericParameter
 {
  private String configurationInfo;
  /// <summary>
  /// This initializer is always overwritten, since the only constructor assigns the field.
  /// </summary>
  private Boolean loadFromUnit = true;
  
  public ConfigParameter(Boolean loadFromUnit,String configInfo)
  {
   this.loadFromUnit = loadFromUnit;
   configurationInfo = configInfo;
  }

  public Boolean LoadFromUnit
  {
   get
   {
    return loadFromUnit;
   }
  }

  public String ConfigurationInfo
  {
   get
   {
    return configurationInfo;
   }
   set
   {
    configurationInfo = value;
   }
  }



 }
}
