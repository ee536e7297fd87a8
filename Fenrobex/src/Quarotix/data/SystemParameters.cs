/*
 * Reads and writes rows of the SYSPARM table, keyed by SYS_ID, through an indexer and SetComment.
 * Each call gets a command from DataCore, opens the shared QuarotixDBConnection, runs its
 * statement and closes the connection again. On failure it also closes the connection before
 * rethrowing, so the connection is closed between calls.
 */
using System;

namespace Fenrobex.Quarotix.data
{
	public sealed class SystemParameters
	{
		public SystemParameters()
		{
		}

    /// <summary>
    /// A null value is stored as an empty string, so writing null through the indexer or SetComment
    /// saves '' and never a database NULL.
    /// </summary>
    private static void AddParameter(System.Data.IDbCommand command, string name, string value)
    {
      System.Data.IDbDataParameter p = command.CreateParameter();
      p.ParameterName = name;
      p.Value = value ?? String.Empty;
      command.Parameters.Add(p);
    }

    /// <summary>
    /// Only updates an existing row; an unknown parameter name changes nothing and raises no error.
    /// </summary>
    public void SetComment(string paramName, string comment)
    {
      System.Data.IDbCommand myCommand = DataCore.GetDataCommand();
      myCommand.CommandText = "update SYSPARM set SYS_COMMENT = @comment where SYS_ID = @paramName;";
      AddParameter(myCommand, "@comment", comment);
      AddParameter(myCommand, "@paramName", paramName);

      try
      {
        DataCore.QuarotixDBConnection.Open();
        myCommand.ExecuteNonQuery();
        DataCore.QuarotixDBConnection.Close();
      }
      catch(Exception e)
      {
        DataCore.QuarotixDBConnection.Close();
        throw e;
      }

    }

    public string this[string paramName]
    {
      // ExecuteScalar gives null when no row matches, so an unknown name reads as null.
      get
      {
        System.Data.IDbCommand myCommand = DataCore.GetDataCommand();
        myCommand.CommandText = "select SYS_VALUE from SYSPARM where SYS_ID = @paramName;";
        AddParameter(myCommand, "@paramName", paramName);

        try
        {
          DataCore.QuarotixDBConnection.Open();
          string ret =  (string)myCommand.ExecuteScalar();
          DataCore.QuarotixDBConnection.Close();
          return ret;
        }
        catch(Exception e)
        {
          DataCore.QuarotixDBConnection.Close();
          throw e;
        }
      }

      // Works as an upsert: it tries the update first, and when no row was affected it reuses the
      // same command and its bound parameters for an insert. The insert lists no columns, so the
      // values follow the table's column order: id, value, then a '*default*' comment. For
      // example, setting "X" when no row "X" exists updates 0 rows and then inserts ("X", value,
      // '*default*').
      set
      {
        System.Data.IDbCommand myCommand = DataCore.GetDataCommand();
        myCommand.CommandText = "update SYSPARM set SYS_VALUE = @value where SYS_ID = @paramName;";
        AddParameter(myCommand, "@value", value);
        AddParameter(myCommand, "@paramName", paramName);

        try
        {
          DataCore.QuarotixDBConnection.Open();
          if (myCommand.ExecuteNonQuery() == 0)
          {
            myCommand.CommandText = "insert into SYSPARM values (@paramName, @value, '*default*')";
            myCommand.ExecuteNonQuery();
          }
          DataCore.QuarotixDBConnection.Close();
        }
        catch(Exception e)
        {
          DataCore.QuarotixDBConnection.Close();
          throw e;
        }
      }
    }
	}
}
