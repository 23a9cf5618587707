/*
 * Builds SQL commands from a JSON-serialised DataCommandQueue instead of table XML. Each queued
 * command has its syntax adjusted for mobile or server use and receives its parameters, with
 * values converted by database type. A failure to deserialize or build marks the change as a
 * syntax error.
 */
using System;
using System.Data;
using BraneRa;
using Newtonsoft.Json;
using LorleVel;
using MeldaVex;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using JALVORO.Engine.SQLCommFolder;

namespace JALVORO.Engine
{
	internal class SQLCommanderJson : SQLCommanderBase
	{
		protected SQLCommanderJson(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema): base(record, devInfo)
		{
			SqlCommands.Clear();
		}

		public static SQLCommanderJson NewInstance(RecordChange record, IDevInfo devInfo, short mobileOptions, DbSchema dbSchema)
		{
			SQLCommanderJson commander = new SQLCommanderJson(record, devInfo, mobileOptions, dbSchema);
			commander.Initialize(record);
			return commander;
		}

		protected void Initialize(RecordChange record)
		{
			applyState = this.CreateSqlCommands(record.Data) ? this.CheckApplyState(record) : ApplyMode.SyntaxErrorXml;
		}

		private bool CreateSqlCommands(string recordData)
		{
			try
			{
				// Any exception here, bad JSON included, is added to the shared ErrorList and
				// reported as false.
				var queue = JsonConvert.DeserializeObject<DataCommandQueue>(recordData);
				if (queue == null)
					return false;

				foreach (DataCommand dataCommand in queue.Commmands)
				{
					SqlCommand cmd = dataCommand.Sql.ChangeSyntax(DevInfo.DbLoader.DieserAnwender.IsMobile);

					foreach (DataParameter parameter in dataCommand.Parameter)
					{
						object value = ConvertDataType(parameter);
						SqlParameterData sqlParameter = new SqlParameterData(parameter.Name, parameter.DbType, value);
						cmd.Parameters.Add(sqlParameter);
					}

					SqlCommands.Add(cmd);
				}
			}
			catch (Exception myException)
			{
				SingletonProvider<ErrorList>.Instance.Add(myException);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Binary values arrive as Base64 text, and a null one decodes to an empty array. An empty
		/// string sent for Object becomes null.
		/// </summary>
		private Object ConvertDataType(DataParameter dataParameter)
		{
			switch (dataParameter.DbType)
			{
				case DbType.Binary:
					return Convert.FromBase64String(dataParameter.Value?.ToString() ?? "");
				case DbType.Object:
					return "".Equals(dataParameter.Value) ? null : dataParameter.Value;
				default:
					return dataParameter.Value;
			}
		}
	}
}
