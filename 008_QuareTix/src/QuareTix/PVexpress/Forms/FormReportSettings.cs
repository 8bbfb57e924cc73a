/*
 * Shows a checkable two-level tree of report sections and writes the user's choices into a report
 * model. Each node's Tag holds its ReportConfigItems, and SetData matches nodes to model items by
 * Id. The check handlers keep children in step with their parent. OK writes into the shared
 * configuration, save exports a fresh model built from the tree, and the default button rebuilds
 * the tree from a newly loaded model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.Properties;

namespace QuareTix.PVexpress.Forms
{
    public class FormReportSettings : Form
    {
        /// <summary>
        /// Shared report configuration taken from ModelClass; OK writes the tree's state straight
        /// into this instance.
        /// </summary>
        ReportModel configData;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Button cancelButton;
        private Button OkButton;
        private TableLayoutPanel tableLayoutPanel2;
        private Button saveConfigButton;
        private Button standarButton;
        private TreeView treeViewReports;

        public FormReportSettings()
        {
            InitializeComponent();
            Common.GuiConfig.Instance.ConfigureControls(this);
            configData =ModelClass.Instance.Result.ReportConfig;
            configData.Retranslate();
            UpdateNewData(configData);
        }

        /// <summary>
        /// Returns true when the caller must stop, that is when no top-level node is checked, after
        /// telling the user; OK and save both return early on true.
        /// </summary>
        private bool ValidateCategory()
        {
            bool ret;
            bool checkedNodeFound = IsAtLeastOneNoteChecked();
            if (checkedNodeFound == false)
            {
                MessageBox.Show(Resources.RS_MindEinEintragAnwaehlen);
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Hidden items and hidden children get no node, so SetData never looks them up. Children
        /// of an unchecked parent are drawn gray, matching AfterCheck's colours. Nodes are
        /// appended, so callers clear the tree first when reloading.
        /// </summary>
        private void UpdateNewData(IEnumerable<ReportConfigItems> reportSettings)
        {
            foreach (var configItems in reportSettings)
            {
                if (configItems.Visible==false)
                {
                    continue;
                }

                var top = new TreeNode
                                   {
                                       Text = $"{configItems.Text}",
                                       Checked = configItems.Checked,
                                       Tag=configItems
                                   };
                var childs = configItems.Childs;
                var subitems = from child in childs
                               where child.Visible
                               select new TreeNode
                               {
                                   Text = $"{child.Text}",

                                   Checked = child.Checked,
                                   Tag = child
                               };
              
                foreach (var Item in subitems)
                {
                    top.Nodes.Add(Item);
                }

                if (!top.Checked)
                {
                    for (int ii = 0; ii < top.Nodes.Count; ii++)
                    {
                        top.Nodes[ii].ForeColor = System.Drawing.Color.Gray;
                        top.Nodes[ii].BackColor = System.Drawing.Color.WhiteSmoke;
                    }
                }

                treeViewReports.Nodes.Add(top);
                treeViewReports.CollapseAll();
            }
        }

        /// <summary>
        /// Only top-level nodes are inspected; once one is checked the result stays true for the
        /// remaining iterations, and an empty tree gives false.
        /// </summary>
        private bool IsAtLeastOneNoteChecked()
        {
            bool checkedFound = false;

            for (var i = 0; i < treeViewReports.Nodes.Count; i++)
            {
                if (checkedFound == false)
                {
                    checkedFound = treeViewReports.Nodes[i].Checked;
                }
                else
                {
                    checkedFound = true;
                }
            }
            return checkedFound;
        }   

        /// <summary>
        /// First throws InvalidOperationException if b lacks an Id present in the tree. Items
        /// without a node keep their current Checked value.
        /// </summary>
        private void SetData(ReportModel b)
        {
            for(var i = 0; i < treeViewReports.Nodes.Count; i++)
            {
                var parent = (ReportConfigItems) treeViewReports.Nodes[i].Tag;
                var item = b.First(anItem => anItem.Id == parent.Id);

                item.Checked = treeViewReports.Nodes[i].Checked;
              
                for(var j = 0; j < treeViewReports.Nodes[i].Nodes.Count; j++)
                {
                    var child = (ReportConfigItems) treeViewReports.Nodes[i].Nodes[j].Tag;
                    var itemChild = item.Childs.First(anItem => anItem.Id == child.Id);
                    itemChild.Checked = treeViewReports.Nodes[i].Nodes[j].Checked;
                }
            }
        }

        #region Events
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Nothing reaches configData before this point, so leaving through Cancel, which has
            // no click handler, writes nothing back.
            if (ValidateCategory()) return;
            SetData(configData);
            this.Close();
        }


        
        private void standarButton_Click(object sender, EventArgs e)
        {
            // configData is untouched here; a later OK matches these new nodes to it by Id.
            var model = new ReportModel();
            model.ConfigureReport();
            PvProjectLoading.ModelLoader.LoadReport(model);

            treeViewReports.Nodes.Clear();
            UpdateNewData(model);
        }

        private void saveConfigButton_Click(object sender, EventArgs e)
        {
            if (ValidateCategory()) return;
            // Exports a new model carrying the tree's states; configData stays unchanged.
            var model = new ReportModel();
            model.ConfigureReport();
            SetData(model);

            ModelPersistence.ProjectExporter.ExportReportModel(model);
        }

        private void treeViewReports_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only parents propagate. Setting a child's Checked raises both check events for it,
            // and AfterCheck then returns here because the child has no nodes.
            if (e.Node.Nodes.Count == 0)
            {
                return;
            }
            if (e.Node.Checked==true)
            {
                for (int ii = 0; ii < e.Node.Nodes.Count; ii++)
                {
                    e.Node.Nodes[ii].Checked = e.Node.Checked;
                    e.Node.Nodes[ii].ForeColor = System.Drawing.Color.Black;
                    e.Node.Nodes[ii].BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                for (int ii = 0; ii < e.Node.Nodes.Count; ii++)
                {
                    e.Node.Nodes[ii].Checked = e.Node.Checked;
                    e.Node.Nodes[ii].ForeColor = System.Drawing.Color.Gray;
                    e.Node.Nodes[ii].BackColor = System.Drawing.Color.WhiteSmoke;
                }

            }
        }

        private void treeViewReports_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Top-level nodes can always change. Under an unchecked parent, a child that is
            // unchecked cannot be checked, but unchecking stays allowed, which lets AfterCheck
            // clear children when their parent is unchecked.
            if (e.Node.Parent == null)
            {
                return;
            }
            if (e.Node.Parent.Checked==true)
            {
                
            }
            else
            {
                if (e.Node.Checked == false)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree shows checkboxes and sends its check events to the handlers above; Cancel
        /// closes the form through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportSettings));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.saveConfigButton = new System.Windows.Forms.Button();
            this.standarButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewReports = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.saveConfigButton);
            this.panel1.Controls.Add(this.standarButton);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Controls.Add(this.OkButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // saveConfigButton
            // 
            resources.ApplyResources(this.saveConfigButton, "saveConfigButton");
            this.saveConfigButton.Name = "saveConfigButton";
            this.saveConfigButton.UseVisualStyleBackColor = true;
            this.saveConfigButton.Click += new System.EventHandler(this.saveConfigButton_Click);
            // 
            // standarButton
            // 
            resources.ApplyResources(this.standarButton, "standarButton");
            this.standarButton.Name = "standarButton";
            this.standarButton.UseVisualStyleBackColor = true;
            this.standarButton.Click += new System.EventHandler(this.standarButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.Name = "OkButton";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.treeViewReports, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // treeViewReports
            // 
            this.treeViewReports.CheckBoxes = true;
            this.treeViewReports.ItemHeight = 18;
            resources.ApplyResources(this.treeViewReports, "treeViewReports");
            this.treeViewReports.Name = "treeViewReports";
            this.treeViewReports.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewReports_BeforeCheck);
            this.treeViewReports.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewReports_AfterCheck);
            // 
            // FormReportSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormReportSettings";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
      
}
