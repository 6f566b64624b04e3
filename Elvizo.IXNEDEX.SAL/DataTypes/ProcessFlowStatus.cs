/*
 * Reports the state of one process flow run: activity statuses, ids, run number, starter, state,
 * start and finish times, and comments. Each property carries a NameMapping attribute with its
 * camelCase name. The two time setters convert incoming UTC values to local time, so readers never
 * get a value whose Kind is Utc.
 */
using System;
using Elvizo.IXNEDEX.SAL.Mapping.Data;

namespace Elvizo.IXNEDEX.SAL.DataTypes {
  public class ProcessFlowStatus {

    private ActivityStatus[] activitiesStatusField;
        
    /// <summary>
    /// The string fields other than processId start empty rather than null. processId, the arrays
    /// and the times start null, and processNum starts at 0.
    /// </summary>
    private string processFlowIdField = string.Empty;
        
    private string processIdField;
        
    private int processNumField;
        
    private string startedByField = string.Empty;
        
    private string stateField = string.Empty;
        
    private System.Nullable<System.DateTime> startedField;
        
    private System.Nullable<System.DateTime> finishedField;

    private String[] comments;
        
    [NameMapping("activitiesStatus")]
    public ActivityStatus[] ActivitiesStatus {
      get { return this.activitiesStatusField; }
      set { this.activitiesStatusField = value; }
    }
        
    [NameMapping("processFlowId")]
    public string ProcessFlowId {
      get { return this.processFlowIdField; }
      set { this.processFlowIdField = value; }
    }
        
    [NameMapping("processId")]
    public string ProcessId {
      get { return this.processIdField; }
      set { this.processIdField = value; }
    }
        
    [NameMapping("processNum")]
    public int ProcessNum {
      get { return this.processNumField; }
      set { this.processNumField = value; }
    }
        
    [NameMapping("startedBy")]
    public string StartedBy {
      get { return this.startedByField; }
      set { this.startedByField = value; }
    }
        
    [NameMapping("state")]
    public string State {
      get { return this.stateField; }
      set { this.stateField = value; }
    }
        
    [NameMapping("started")]
    public System.Nullable<System.DateTime> Started {
      get {return this.startedField;}
      // A value with Kind Utc is converted with ToLocalTime; for example, 12:00 UTC on a machine
      // at UTC+2 is stored as 14:00 with Kind Local. Local, Unspecified and null values are stored
      // unchanged.
      set {
        if (value.HasValue) {
          if (value.Value.Kind == System.DateTimeKind.Utc) {
            this.startedField = value.Value.ToLocalTime();
            return;
          }
        }
        this.startedField = value;
        return;
      }
    }
        
    [NameMapping("finished")]
    public System.Nullable<System.DateTime> Finished {
      get {return this.finishedField;}
      // The same rule as Started applies: only UTC values are converted, so the getter never
      // returns a Kind of Utc.
      set {
        if (value.HasValue) {
          if (value.Value.Kind == System.DateTimeKind.Utc) {
            this.finishedField = value.Value.ToLocalTime();
            return;
          }
        }
        this.finishedField = value;
        return;
      }
    }

    [NameMapping("comments")]
    public String[] Comments {
      get { return this.comments; }
      set { this.comments = value; }
    }
  }
}
