/*
 * Keeps the app's local state in a SQLite file: the signed-in account rows, one content text per
 * user, the schedule settings and a log of registros. Check must run at startup first. It creates
 * the file if it is missing, then the tables. Every query goes through the one connection that
 * Start opens. Reads map the first row into Acesso, Conteudo or Horarios with plugins.Mapper and
 * cache it in the static fields (and in Auth for conteudo and horario), so other code reads
 * Data.acesso once getUsuario or getUltimoPath has run. The active account is the usuario row with
 * status = 1, and AddUsuario and Logout reset status on all rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using SyncPlus.APP.classes.interfaces;

namespace SyncPlus.APP.classes
{
    class Data
    {
        /// <summary>
        /// A relative path, so it resolves against the process's current directory. VerificaDB and
        /// Start use it as is, while CriarBanco prefixes ".\" to reach the same place.
        /// </summary>
        private static string db_arquivo = "data.dbf";
        /// <summary>
        /// Null until Start first runs, then shared by every command in this class; nothing here
        /// closes it.
        /// </summary>
        private static SQLiteConnection db;
        /// <summary>
        /// The cached active account. getUsuario and getUltimoPath set it, UpdatePath and
        /// UpdateData write into it, and getConteudo and getHorarios return null while it or its
        /// usuario is null.
        /// </summary>
        public static Acesso acesso = null;
        /// <summary>
        /// Last result of getConteudo, kept equal to Auth.conteudo by every path through that
        /// method.
        /// </summary>
        public static Conteudo conteudo = null;
        /// <summary>
        /// Last result of getHorarios, kept equal to Auth.horario the same way; SetHorarios does
        /// not refresh it.
        /// </summary>
        public static Horarios horario = null;

        /// <summary>
        /// The file must exist before the tables are created, so the order matters. The loader bar
        /// moves 0 → 25 → 35. A table failure propagates out of here after its message box.
        /// </summary>
        public static void Check()
        {
            Visual.setProgressoLoader(0);
            VerificaDB();
            Visual.setProgressoLoader(25);

            VerificaTB();
            Visual.setProgressoLoader(35);
        }
        /// <summary>
        /// Returns false only when the file is missing and CriarBanco fails to create it.
        /// </summary>
        static bool VerificaDB()
        {
            if (File.Exists(db_arquivo) == false) return CriarBanco();
            return true;
        }
        /// <summary>
        /// Because of IF NOT EXISTS, running this at every startup leaves existing tables and rows
        /// untouched. Any failure shows a message box and rethrows, so the caller's startup stops.
        /// </summary>
        static bool VerificaTB()
        {
            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    // In usuario, status 1 marks the active account. data holds the "estilo" value
                    // from AddUsuario and later the 0/1 preference from UpdateData. path is the
                    // chosen download folder.
                    com.CommandText = "CREATE TABLE IF NOT EXISTS `usuario` ( `ID` INTEGER PRIMARY KEY, `data` INT(1), `usuario` VARCHAR(360), `sessao` VARCHAR(60), `chave` VARCHAR(60), `dispositivo` VARCHAR(60), `path` VARCHAR(1000), `versao` VARCHAR(20), `data_dispositivo` DATETIME, `data_update` DATETIME, `data_arquivo` DATETIME, `status` INT(1))";
                    com.ExecuteNonQuery();

                    // usuario is the primary key here, so each user has at most one content row.
                    // SetConteudo deletes before inserting to keep that key unique.
                    com.CommandText = "CREATE TABLE IF NOT EXISTS `conteudos` ( `usuario` VARCHAR(360) PRIMARY KEY, `conteudo` TEXT)";
                    com.ExecuteNonQuery();

                    com.CommandText = "CREATE TABLE IF NOT EXISTS `registros` ( `ID` INTEGER PRIMARY KEY, `registro` TEXT, `data` DATETIME)";
                    com.ExecuteNonQuery();

                    com.CommandText = "CREATE TABLE IF NOT EXISTS `horarios` ( `ID` INTEGER PRIMARY KEY, `status` INT(1), `h1_status` INT(1), `h2_status` INT(1), `h1_i` VARCHAR(60), `h1_f` VARCHAR(60), `h2_i` VARCHAR(60), `h2_f` VARCHAR(60))";
                    com.ExecuteNonQuery();

                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(null, "Não foi possível criar o arquivo de configurações.\nVerifique seu antivírus e/ou similares\nSe o erro persistir, procure nosso atendimento.", "Oops! Falhamos ao Configurar seu aplicativo");
                throw e;
            }
        }

        /// <summary>
        /// Errors are swallowed, so writing a log entry never interrupts the caller. The timestamp
        /// is local time from DateTime.Now.
        /// </summary>
        public static void AddRegistro(string registro)
        {
            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "INSERT INTO registros(registro, data) values (@registro, @data)";
                    com.Parameters.AddWithValue("@registro", registro);
                    com.Parameters.AddWithValue("@data", DateTime.Now);
                    com.ExecuteNonQuery();
                }
            }
            catch { }
            
        }
        /// <summary>
        /// Returns up to the newest 2500 entries, with columns renamed to Data and Registro for
        /// display. It returns null both for an empty table and on any error, so callers must check
        /// for null.
        /// </summary>
        public static DataTable GetRegistros()
        {
            try
            {
                DataTable lvdt = new DataTable();
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "SELECT data as Data, registro as Registro FROM registros ORDER BY data DESC LIMIT 2500";
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(com);
                    sda.Fill(lvdt);
                    if (lvdt.Rows.Count > 0)
                    {
                        return lvdt;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch { return null; }
            
        }

        /// <summary>
        /// The first call opens db and later calls reuse it, and every query in this class goes
        /// through it.
        /// </summary>
        static SQLiteConnection Start()
        {
            if (db == null)
            {
                // Version=3 selects the SQLite 3 file format. The connection stays open for the
                // life of the process.
                db = new SQLiteConnection("Data Source=" + db_arquivo + "; Version=3;", true);
                db.Open();
            }
            return db;
        }
        /// <summary>
        /// SQLiteConnection.CreateFile writes an empty database file. On failure this shows a
        /// message and returns false instead of throwing.
        /// </summary>
        public static bool CriarBanco()
        {
            try
            {
                SQLiteConnection.CreateFile(@".\" + db_arquivo);
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(null, "Não foi possível criar o arquivo de configurações.\nVerifique seu antivírus e/ou similares\nSe o erro persistir, procure nosso atendimento.", "Oops! Falhamos ao Configurar seu aplicativo");
                return false;
            }
        }

        /// <summary>
        /// Returns null when no user is loaded, when the user has no row, or on any error. Each of
        /// those paths also clears both Data.conteudo and Auth.conteudo so the two stay in step.
        /// </summary>
        public static Conteudo getConteudo()
        {
            if(Data.acesso?.usuario == null)
            {
                conteudo = null;
                Auth.conteudo = null;
                return null;
            }
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    // usuario is the table's primary key, so at most one row can match; the ORDER
                    // BY and LIMIT do not change the result.
                    com.CommandText = "SELECT * FROM conteudos WHERE usuario = @usuario ORDER BY usuario DESC LIMIT 1";
                    com.Parameters.AddWithValue("@usuario", acesso.usuario);
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(com);
                    sda.Fill(dt);

                    if (dt.Rows.Count < 1)
                    {
                        conteudo = null;
                        Auth.conteudo = null;
                        return null;
                    }

                    Auth.conteudo = conteudo = plugins.Mapper.CreateItemFromRow<Conteudo>(dt.Rows[0]);
                    return conteudo;
                }
            }
            catch (Exception)
            {

            }
            conteudo = null;
            Auth.conteudo = null;
            return null;
        }
        /// <summary>
        /// Replaces the current user's content: it deletes the old row, inserts the new text and
        /// then calls getConteudo so both caches hold what was stored. It needs acesso to be set,
        /// and any exception is rethrown to the caller.
        /// </summary>
        public static void SetConteudo(string _conteudo)
        {
            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "DELETE FROM conteudos WHERE usuario = @usuario LIMIT 100";
                    com.Parameters.AddWithValue("@usuario", acesso.usuario);
                    com.ExecuteNonQuery();
                }
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "INSERT INTO conteudos(usuario, conteudo) values (@usuario, @conteudo)";
                    com.Parameters.AddWithValue("@usuario", acesso.usuario);
                    com.Parameters.AddWithValue("@conteudo", _conteudo);
                    com.ExecuteNonQuery();
                }

                getConteudo();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Like getConteudo, it needs a loaded user. It reads the newest horarios row without
        /// filtering by user, since that table has no user column.
        /// </summary>
        public static Horarios getHorarios()
        {
            if (Data.acesso?.usuario == null)
            {
                Data.horario = null;
                Auth.horario = null;
                return null;
            }
            DataTable dt = new DataTable();
            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "SELECT * FROM horarios ORDER BY ID DESC LIMIT 1";
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(com);
                    sda.Fill(dt);

                    if (dt.Rows.Count < 1)
                    {
                        horario = null;
                        Auth.horario = null;
                        return null;
                    }

                    Auth.horario = horario = plugins.Mapper.CreateItemFromRow<Horarios>(dt.Rows[0]);
                    return horario;
                }
            }
            catch (Exception)
            {

            }
            horario = null;
            Auth.horario = null;
            return null;
        }
        /// <summary>
        /// Deleting first and then inserting hr leaves a single schedule row in normal use. The
        /// caches are not refreshed here, so callers must run getHorarios to see the new values.
        /// </summary>
        public static void SetHorarios(Horarios hr)
        {
            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "DELETE FROM horarios LIMIT 10";
                    com.ExecuteNonQuery();
                }
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "INSERT INTO horarios(status, h1_status, h2_status, h1_i, h1_f, h2_i, h2_f) values (@status, @h1_status, @h2_status, @h1_i, @h1_f, @h2_i, @h2_f)";
                    com.Parameters.AddWithValue("@status", hr.status);
                    com.Parameters.AddWithValue("@h1_status", hr.h1_status);
                    com.Parameters.AddWithValue("@h2_status", hr.h2_status);
                    com.Parameters.AddWithValue("@h1_i", hr.h1_i);
                    com.Parameters.AddWithValue("@h1_f", hr.h1_f);
                    com.Parameters.AddWithValue("@h2_i", hr.h2_i);
                    com.Parameters.AddWithValue("@h2_f", hr.h2_f);
                    com.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Takes the newest usuario row that has a path, active or not. As a side effect it
        /// replaces Data.acesso with that row. It returns null when there is no such row or on any
        /// error.
        /// </summary>
        public static string getUltimoPath()
        {
            string _path = null;
            DataTable dt = new DataTable();

            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "SELECT * FROM usuario WHERE path IS NOT NULL ORDER BY ID DESC LIMIT 1";
                    // The adapter is built from the command text and the shared connection, so the
                    // com object only supplies the SQL string.
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(com.CommandText, Start());
                    sda.Fill(dt);
                    if(dt.Rows.Count < 1)
                    {
                        return null;
                    }
                    acesso = plugins.Mapper.CreateItemFromRow<Acesso>(dt.Rows[0]);
                    _path = acesso.path.ToString();
                }
            }
            catch (Exception )
            {
                
            }
            return _path;
        }
        /// <summary>
        /// Loads the newest active account into Data.acesso, or returns null when no row has status
        /// 1. Errors show the exception message and are rethrown.
        /// </summary>
        public static Acesso getUsuario()
        {
            DataTable dt = new DataTable();

            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "SELECT * FROM usuario WHERE status = 1 ORDER BY ID DESC LIMIT 1";
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(com.CommandText, Start());
                    sda.Fill(dt);

                    if (dt.Rows.Count < 1)
                    {
                        return null;
                    }

                    acesso = plugins.Mapper.CreateItemFromRow<Acesso>(dt.Rows[0]);
                    return acesso;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// The dictionary must contain estilo, usuario, sessao, chave, dispositivo and versao, or
        /// the indexer throws and the error is reported and rethrown. path is optional and may be
        /// null. Data.acesso is not updated here; getUsuario reads the new row back.
        /// </summary>
        public static void AddUsuario(Dictionary<string, string> acesso)
        {
            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    // Deactivating every row before the insert leaves the new row as the only one
                    // with status 1.
                    com.CommandText = "UPDATE usuario SET status = 0";
                    com.ExecuteNonQuery();
                    if (acesso.ContainsKey("path"))
                    {
                        com.CommandText = "INSERT INTO usuario(data, usuario, path, sessao, chave, dispositivo, versao, data_dispositivo, status) values (@data, @usuario, @path, @sessao, @chave, @dispositivo, @versao, @data_dispositivo, @status)";
                        com.Parameters.AddWithValue("@path", acesso["path"]?.ToString());
                    }
                    else
                    {
                        com.CommandText = "INSERT INTO usuario(data, usuario, sessao, chave, dispositivo, versao, data_dispositivo, status) values (@data, @usuario, @sessao, @chave, @dispositivo, @versao, @data_dispositivo, @status)";
                    }
                    com.Parameters.AddWithValue("@data", acesso["estilo"].ToString());
                    com.Parameters.AddWithValue("@usuario", acesso["usuario"].ToString());
                    com.Parameters.AddWithValue("@sessao", acesso["sessao"].ToString());
                    com.Parameters.AddWithValue("@chave", acesso["chave"].ToString());
                    com.Parameters.AddWithValue("@dispositivo", acesso["dispositivo"].ToString());
                    com.Parameters.AddWithValue("@versao", acesso["versao"].ToString());
                    com.Parameters.AddWithValue("@data_dispositivo", DateTime.Now);
                    com.Parameters.AddWithValue("@status", "1");
                    com.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(null, "Não foi possível criar o arquivo de configurações.\nVerifique seu antivírus e/ou similares\nSe o erro persistir, procure nosso atendimento.", "Oops! Falhamos ao Configurar seu aplicativo");
                throw e;
            }
        }
        /// <summary>
        /// Writes the path to every active row, then mirrors it into Data.acesso and the path label
        /// on the main form. Data.acesso must already be loaded.
        /// </summary>
        public static void UpdatePath(string _path)
        {
            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "UPDATE usuario SET path = @path WHERE status = 1";

                    com.Parameters.AddWithValue("@path", _path);
                    com.ExecuteNonQuery();

                    acesso.path = _path;
                    FormPrincipal._viewPath.Text = _path;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(null, "Não foi possível atualizar o arquivo de configurações.\nVerifique seu antivírus e/ou similares\nSe o erro persistir, procure nosso atendimento.", "Oops! Falhamos ao Configurar seu aplicativo");
                throw e;
            }
        }
        /// <summary>
        /// Sets data on every usuario row, not only the active one, and moves the account progress
        /// bar 0 → 50 → 75 → 100. On failure it completes the bar, shows a message and returns
        /// false instead of throwing.
        /// </summary>
        public static bool UpdateData(int _data)
        {
            Visual.setProgressoConta(0);
            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    Visual.setProgressoConta(50);
                    com.CommandText = "UPDATE usuario SET data = @data";
                    com.Parameters.AddWithValue("@data", _data);
                    com.ExecuteNonQuery();
                    Visual.setProgressoConta(75);

                    acesso.data = _data;

                    // A value of 1 checks _radioData1, and any other value, such as 0, checks
                    // _radioData0.
                    if( _data == 1)
                    {
                        FormPrincipal._radioData1.Checked = true;
                    }
                    else
                    {
                        FormPrincipal._radioData0.Checked = true;
                    }
                    Visual.setProgressoConta(100);
                }
                return true;
            }
            catch (Exception)
            {
                Visual.setProgressoConta(100);
                MessageBox.Show("Não foi possível atualizar sua preferência. Tente novamente mais tarde ou entre em contato conosco", "Oops! Houve um erro!");
                return false;
            }
        }
        /// <summary>
        /// Marks every account inactive. The finally block clears APP.StatusAcesso even when the
        /// update fails and the error is rethrown. Data.acesso itself is left as it was.
        /// </summary>
        public static void Logout()
        {
            try
            {
                using (SQLiteCommand com = Start().CreateCommand())
                {
                    com.CommandText = "UPDATE usuario SET status = 0";
                    com.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(null, "Não foi possível atualizar o arquivo de configurações.\nVerifique seu antivírus e/ou similares\nSe o erro persistir, procure nosso atendimento.", "Oops! Falhamos ao Configurar seu aplicativo");
                throw e;
            }
            finally
            {
                APP.StatusAcesso = false;
            }
        }
    }
}
