/*
 * Declares a stage preview. It takes a stage name, a settings string, option entries, input tables
 * and filter column names, and returns a collection of DataSets.
 */
using System.Collections.Generic;
using System.Data;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.PreviewStage
{
	public interface IPreviewStageService
	{
		ICollection<DataSet> PreviewStage(string stageName, string settings, ICollection<MapEntry> options, ICollection<DataTable> inputData, ICollection<string> filterColumns);
	}
}
