/*
 * Holds a process flow definition as plain auto-properties: activities, transitions,
 * notifications, properties, audit fields and checkout state. Each property carries a NameMapping
 * attribute with its camelCase name, and none raises change events. ENTITY_TYPE gives the constant
 * entity name "ProcessFlow". Arrays and strings start null, and the dates start with no value.
 */
using System;
using Elvizo.IXNEDEX.SAL.Mapping.Data;

namespace Elvizo.IXNEDEX.SAL.DataTypes {
  public class ProcessFlowDefinition : IFlowDefinition
  {
    public const String ENTITY_TYPE = "ProcessFlow";
    
    [NameMapping("activities")]
    public ActivityDefinition[] Activities { get; set; }
        
    [NameMapping("checkedOut")]
    public bool CheckedOut { get; set; }
        
    [NameMapping("createdBy")]
    public string CreatedBy { get; set; }
        
    [NameMapping("createdDate")]
    public System.Nullable<System.DateTime> CreatedDate { get; set; }

    [NameMapping("id")]
    public string ID { get; set; }
        
    [NameMapping("lastModifiedBy")]
    public string LastModifiedBy { get; set; }

    [NameMapping("lastModifiedDate")]
    public System.Nullable<System.DateTime> LastModifiedDate { get; set; }
        
    [NameMapping("properties")]
    public DefinitionProperty[] Properties { get; set; }
        
    [NameMapping("transitions")]
    public TransitionDefinition[] Transitions { get; set; }
        
    [NameMapping("notifications")]
    public NotificationDefinition[] Notifications { get; set; }

    [NameMapping("user")]
    public string User { get; set; }
  }
}
