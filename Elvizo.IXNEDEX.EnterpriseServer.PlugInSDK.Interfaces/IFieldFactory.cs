/*
 * Declares a factory for IField objects, made from a name and a type string, copied from another
 * field, or built by one method per scalar type. It also maps a field or a list of fields to a
 * dictionary of path info keyed by string, and turns a field into an XML string and back. A
 * separate method creates the path selection control.
 */
using System.Collections.Generic;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
	public interface IFieldFactory
	{
		IField CreateField(string name, string type);
		IField CreateField(IField field);
		IField CreateString(string name);
		IField CreateInteger(string name);
		IField CreateFloat(string name);
		IField CreateDouble(string name);
		IField CreateBigDecimal(string name);
		IField CreateLong(string name);
		IField CreateBoolean(string name);
		IField CreateDate(string name);
		IField CreateTime(string name);
		IField CreateDateTime(string name);
		Dictionary<string, IFieldPathInfo> CreateFieldPathDictionary(IField field);
		/// <summary>
		/// The list overload returns one dictionary for the whole list, not one per field.
		/// </summary>
		Dictionary<string, IFieldPathInfo> CreateFieldPathDictionary(List<IField> fields);
		IField DeserializeField(string xml);
		string SerializeField(IField field);
		IFieldSchemaPathControl CreateFieldSchemaPathControl();
	}
}
