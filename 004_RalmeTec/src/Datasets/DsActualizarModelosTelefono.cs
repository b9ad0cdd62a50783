/*
 * Describes an in-memory MODELO table with three string columns, plus two adapters that write to
 * the database. Rows are added with AddMODELORow. MODELOTableAdapter.Update then sends only the
 * rows still in the Added state, each as a parameterised INSERT.
 * QueriesTableAdapter.BorrarTodosLosModelos empties the database table with a single DELETE.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace RalmeTec.Datasets
{
    /// <summary>
    /// Modelos de teléfono por cabecera de dirección Bluetooth, cargados de ModelosTelefono.txt
    /// </summary>
    public class DsActualizarModelosTelefono : DataSet
    {
        public class MODELODataTable : TablaTipada<MODELORow>
        {
            public MODELODataTable() : base("MODELO")
            {
                Columna("cabeceraDireccion", typeof(string));
                Columna("userAgent", typeof(string));
                Columna("nombreUserFriendly", typeof(string));
            }

            public void AddMODELORow(string cabeceraDireccion, string userAgent, string nombreUserFriendly)
            {
                Rows.Add(cabeceraDireccion, userAgent, nombreUserFriendly);
            }
        }

        public class MODELORow : DataRow
        {
            internal MODELORow(DataRowBuilder rb) : base(rb) { }
        }
    }
}

namespace RalmeTec.Datasets.DsActualizarModelosTelefonoTableAdapters
{
    public class MODELOTableAdapter : Component
    {
        /// <summary>Inserta los modelos añadidos a la tabla</summary>
        public int Update(DsActualizarModelosTelefono.MODELODataTable tabla)
        {
            int filas = 0;
            // Select returns an array, so accepting each row inside the loop does not disturb the
            // iteration; unchanged and modified rows are never sent.
            foreach (DataRow fila in tabla.Select(null, null, DataViewRowState.Added))
            {
                filas += AccesoDatos.Ejecutar("INSERT INTO MODELO (cabeceraDireccion, userAgent, nombreUserFriendly) VALUES (?, ?, ?)",
                    fila["cabeceraDireccion"], fila["userAgent"], fila["nombreUserFriendly"]);
                // Accepting the row right after its INSERT keeps a later Update from inserting it
                // twice; if Ejecutar throws, rows already inserted stay accepted and the rest
                // remain Added.
                fila.AcceptChanges();
            }
            return filas;
        }
    }

    public class QueriesTableAdapter : Component
    {
        public int BorrarTodosLosModelos()
        {
            // There is no WHERE clause, so every row of MODELO is removed; the result is whatever
            // count Ejecutar returns.
            return AccesoDatos.Ejecutar("DELETE FROM MODELO");
        }
    }
}
