using Newtonsoft.Json;
using SyncPlus.APP;
using SyncPlus.APP.classes;
using SyncPlus.APP.classes.interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyncPlus
{
    /// <summary>
    /// Sincronização Seletiva: escolha dos conteúdos que serão baixados.
    /// </summary>
    public partial class FormConteudo : Form
    {
        public static TreeView lista;

        public FormConteudo()
        {
            InitializeComponent();

            lista = listaConteudos;
        }

        /// <summary>
        /// Monta a árvore a partir do JSON salvo (lista de TreeViewItem)
        /// </summary>
        public static void CarregarLista(string conteudos)
        {
            lista.Nodes.Clear();
            AdicionarNos(lista.Nodes, JsonConvert.DeserializeObject<List<TreeViewItem>>(conteudos ?? "[]"));
            lista.ExpandAll();
        }

        static void AdicionarNos(TreeNodeCollection nodes, List<TreeViewItem> itens)
        {
            foreach (TreeViewItem item in itens ?? new List<TreeViewItem>())
            {
                TreeNode node = nodes.Add(item.path);
                node.Checked = item.status;
                AdicionarNos(node.Nodes, item.sub);
            }
        }

        static List<TreeViewItem> LerNos(TreeNodeCollection nodes)
        {
            List<TreeViewItem> itens = new List<TreeViewItem>();
            foreach (TreeNode node in nodes)
            {
                itens.Add(new TreeViewItem(node.Text, LerNos(node.Nodes), node.Checked));
            }
            return itens;
        }

        private void FormConteudo_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
                CarregarLista(Data.getConteudo()?.conteudo);
        }

        private async void btnSalvar_Click(object sender, EventArgs e)
        {
            string conteudos = new TreeViewItem("", LerNos(lista.Nodes)).JSon();

            Data.SetConteudo(conteudos);
            await Auth.SetConteudo(conteudos);
            Visual.fecharConteudos();
        }

        private void FormConteudo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A mesma janela é reaberta por Visual.abrirConteudos.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Visual.fecharConteudos();
            }
        }
    }
}
