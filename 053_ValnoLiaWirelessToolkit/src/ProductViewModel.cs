/*
 * Loads the current store's product hierarchy from the server through the spProductsTree stored
 * procedure and reshapes it for the UI. Each public method sends the same request and parses the
 * ResponseMessage data XML into a DataSet. On a parse failure, or when the ProductsTree table is
 * missing, each returns a single "Error" item. GetProductTree builds a nested ProductTreeItem
 * tree, while the two combo methods return flat lists of NodeType 2 or NodeType 3 rows. All three
 * prune branches with a recursive hasAnyProducts check, and onlyCellPhone narrows which NodeType 4
 * rows count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using MelreVex.Wireless.Client;
using wscommon;

namespace ValnoLia.Wireless.Toolkit
{
    public class ProductViewModel
    {
        /// <summary>
        /// Flat copy of one ProductsTree row. ID and ParentID stay as strings so that parent
        /// lookups compare their text, and Img serves both as the image file name and as the
        /// onlyCellPhone filter value.
        /// </summary>
        private class ProductRow
        {
            public string ID{get;set;}
            public string NodeName{get;set;}
            public string ParentID{get;set;}
            public int NodeType{get;set;}
            public int DbID { get; set; }
            public int Img { get; set; }
        }
        public static ObservableProductItemList GetProductTree(bool onlyCellPhone)
        {
            // All three methods send the same request with ViewMode 6 and the current store ID,
            // asking for the ProductsTree and RootTree tables; only ProductsTree is read
            // afterwards.
            RequestMessage rm = new RequestMessage("sp_execute", "spProductsTree");
            rm.addParameter("ViewMode", 6L);
            rm.addParameter("StoreID", (long)WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
            rm.addReturnTable("ProductsTree");
            rm.addReturnTable("RootTree");
            // This call sits outside the try block, so only failures while restoring the response
            // or reading its XML are logged and turned into the Error item.
            string fromDbString = TransportFacade.CallSendToServer(rm.ToString(), null);
            DataSet ds = new DataSet();
            try
            {
                ResponseMessage responseMsg = ResponseMessage.RestoreObject(fromDbString);
                ds.ReadXml(new StringReader(responseMsg.Data));
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                // A one-item list with ID 1 and text "Error" stands for any failure, so the caller
                // still gets a list rather than an exception.
                return new ObservableProductItemList() { new ProductTreeItem(1, "Error", null, "") };
            }
            if (!ds.Tables.Contains("ProductsTree"))
            {
                return new ObservableProductItemList() { new ProductTreeItem(1, "Error", null, "") };
            }
            // Groups rows by their ParentID text so that each node's children are found by looking
            // up its own ID. A child is linked only when its ParentID string matches the parent's
            // ID string exactly.
            Dictionary<string, List<ProductRow>> prList = new Dictionary<string, List<ProductRow>>();
            foreach (DataRow dr in ds.Tables["ProductsTree"].Rows)
            {
                string parentId = dr["ParentID"].ToString();
                if (!prList.ContainsKey(parentId)){
                    prList.Add(parentId,new List<ProductRow>());
                }
                List<ProductRow> prItems = prList[parentId];
                var item = new ProductRow();
                item.ID = dr["ID"].ToString();
                // NodeType 4 rows get a label of DbID, five spaces, name and price. For example,
                // DbID 12, name "X" and price 9.99 give "12     X ($9.99)". Other rows keep their
                // plain NodeName.
                item.NodeName= Convert.ToInt32(dr["NodeType"]) == 4 ? dr["DbID"].ToString() + "     " + dr["NodeName"].ToString() + " ($" + dr["RetailSalePrice"]?.ToString() + ")" : dr["NodeName"].ToString();
                item.ParentID = dr["ParentID"].ToString();
                item.NodeType = Convert.ToInt32(dr["NodeType"]);
                item.DbID= Convert.ToInt32(dr["DbID"]);
                item.Img= Convert.ToInt32(dr["Img"]);
                prItems.Add(item);
            }
            ProductRow rootNode = null;
            // The root is the first row listed under ParentID "-1". If no row has that parent, the
            // method returns the Error item.
            if (prList.ContainsKey("-1"))
            {
                rootNode = prList["-1"][0];
            }
            if (rootNode == null)
            {
                return new ObservableProductItemList() { new ProductTreeItem(1, "Error", null, "") };
            }
            // The root is always added checked, expanded and initially selected, even if nothing
            // below it passes the filter. Its image path is built from the Img number.
            ProductTreeItem rootItem = new ProductTreeItem(rootNode.DbID, rootNode.NodeName, null, "") { SID = rootNode.ID, NodeType = rootNode.NodeType, IsChecked = true, IsExpanded = true, IsInitiallySelected = true, ImageSource = $"pack://application:,,,/Wireless.Client.Toolkit;component/ProductTreeControl/Images/{rootNode.Img}.gif" };
            // Assigned after declaring it null so the lambda can call itself. It returns true when
            // the row itself qualifies (NodeType 4, plus Img 6 under onlyCellPhone) or when any
            // descendant does. The search is depth-first and stops at the first hit. A NodeType 4
            // row that fails the Img test still has its children searched.
            Func<ProductRow, bool> hasAnyProducts = null;
            hasAnyProducts = (item)=> 
            {
                if (item.NodeType == 4)
                {
                    if (onlyCellPhone)
                    {
                        if (6 == item.Img)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                if (prList.ContainsKey(item.ID))
                {
                    foreach (var pr in prList[item.ID])
                    {
                        if (hasAnyProducts(pr))
                        {
                            return true;
                        }
                    }
                }
                return false;
            } ;

            // Builds one ProductTreeItem per child of the given node, in row order, with line
            // breaks stripped from the label. The return inside the ForEach lambda skips only the
            // current child, like continue in a loop.
            Action<ProductTreeItem> traverse = null;
            traverse = (n)=> 
            {
                if (prList.ContainsKey(n.SID))
                {
                    prList[n.SID].ForEach((item)=>{
                        ProductTreeItem newNode = new ProductTreeItem(item.DbID, item.NodeName.Replace("\n","").Replace("\r",""), item, "") { SID = item.ID, NodeType = item.NodeType, IsChecked = true, ImageSource= $"pack://application:,,,/Wireless.Client.Toolkit;component/ProductTreeControl/Images/{item.Img}.gif" };
                        // A child with no qualifying row at or below it is neither attached nor
                        // descended into.
                        if (!hasAnyProducts(item))
                        {
                            return;
                        }
                        // Under onlyCellPhone, a NodeType 4 child is attached only when its Img is
                        // 6. Children of other node types that passed hasAnyProducts are attached
                        // either way.
                        if (onlyCellPhone)
                        {
                            if (newNode.NodeType == 4)
                            {
                                if (6 == item.Img)
                                {
                                    n.Children.Add(newNode);
                                }
                            }
                            else
                            {
                                n.Children.Add(newNode);
                            }
                        }
                        else
                        {
                            n.Children.Add(newNode);
                        }
                        // Descends into the new node before moving on, so each subtree is finished
                        // before its next sibling is processed.
                        traverse(newNode);
                    });
                }
            };

            traverse(rootItem);

            // Called only after every level has been built, so it runs on the complete tree.
            rootItem.Initialize();

            return new ObservableProductItemList() { rootItem };
        }

        /// <summary>
        /// Returns a flat combo list of the NodeType 2 rows that have a qualifying NodeType 4 row
        /// somewhere beneath them. The request and error handling match GetProductTree.
        /// </summary>
        public static ObservableComboItemList GetDepartmentsTree(bool onlyCellPhone)
        {
            RequestMessage rm = new RequestMessage("sp_execute", "spProductsTree");
            rm.addParameter("ViewMode", 6L);
            rm.addParameter("StoreID", (long)WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
            rm.addReturnTable("ProductsTree");
            rm.addReturnTable("RootTree");
            string fromDbString = TransportFacade.CallSendToServer(rm.ToString(), null);
            DataSet ds = new DataSet();
            try
            {
                ResponseMessage responseMsg = ResponseMessage.RestoreObject(fromDbString);
                ds.ReadXml(new StringReader(responseMsg.Data));
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                return new ObservableComboItemList() { new ComboItem(1, "Error") };
            }
            if (!ds.Tables.Contains("ProductsTree"))
            {
                return new ObservableComboItemList() { new ComboItem(1, "Error") };
            }
            // Rows are kept as a flat list in server order. The child search below filters the
            // whole list with Where for every row it visits, instead of using a parent-keyed
            // dictionary.
            List<ProductRow> prList = new List<ProductRow>();
            foreach (DataRow dr in ds.Tables["ProductsTree"].Rows)
            {
                prList.Add(new ProductRow()
                {
                    ID = dr["ID"].ToString(),
                    NodeName = dr["NodeName"].ToString(),
                    ParentID = dr["ParentID"].ToString(),
                    NodeType = Convert.ToInt32(dr["NodeType"]),
                    DbID = Convert.ToInt32(dr["DbID"]),
                    Img = Convert.ToInt32(dr["Img"])
                });
            }
            var retList = new ObservableComboItemList();

            Func<ProductRow, bool> hasAnyProducts = null;
            // Applies the same qualifying rule as in GetProductTree, but finds children by
            // comparing each row's ParentID with the item's ID.
            hasAnyProducts = (item) =>
            {
                if (item.NodeType == 4)
                {
                    if (onlyCellPhone)
                    {
                        if (6 == item.Img)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                foreach (var pr in prList.Where(pr => item.ID == pr.ParentID))
                {
                    if (hasAnyProducts(pr))
                    {
                        return true;
                    }
                }
                return false;
            };

            // Each surviving row becomes a combo item with DbID as its ID, the raw NodeName as its
            // text and the row itself as its Tag, in row order. The return inside the lambda skips
            // rows that fail the check.
            prList.Where(pr => pr.NodeType == 2).ForEach((item)=>{
                if (!hasAnyProducts(item))
                {
                    return;
                }
                retList.Add(new ComboItem()
                {
                    ID = item.DbID,
                    Text = item.NodeName,
                    Tag = item
                });
            });

            return retList;
        }

        /// <summary>
        /// Works like GetDepartmentsTree, with the same request, error items and pruning rule, but
        /// lists NodeType 3 rows.
        /// </summary>
        public static ObservableComboItemList GetCategoriesTree(bool onlyCellPhone)
        {
            RequestMessage rm = new RequestMessage("sp_execute", "spProductsTree");
            rm.addParameter("ViewMode", 6L);
            rm.addParameter("StoreID", (long)WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
            rm.addReturnTable("ProductsTree");
            rm.addReturnTable("RootTree");
            string fromDbString = TransportFacade.CallSendToServer(rm.ToString(), null);
            DataSet ds = new DataSet();
            try
            {
                ResponseMessage responseMsg = ResponseMessage.RestoreObject(fromDbString);
                ds.ReadXml(new StringReader(responseMsg.Data));
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                return new ObservableComboItemList() { new ComboItem(1, "Error") };
            }
            if (!ds.Tables.Contains("ProductsTree"))
            {
                return new ObservableComboItemList() { new ComboItem(1, "Error") };
            }
            // Labels here are copied unchanged from NodeName, without the DbID and price prefix
            // that GetProductTree adds.
            List<ProductRow> prList = new List<ProductRow>();
            foreach (DataRow dr in ds.Tables["ProductsTree"].Rows)
            {
                prList.Add(new ProductRow()
                {
                    ID = dr["ID"].ToString(),
                    NodeName = dr["NodeName"].ToString(),
                    ParentID = dr["ParentID"].ToString(),
                    NodeType = Convert.ToInt32(dr["NodeType"]),
                    DbID = Convert.ToInt32(dr["DbID"]),
                    Img = Convert.ToInt32(dr["Img"])
                });
            }
            var retList = new ObservableComboItemList();

            Func<ProductRow, bool> hasAnyProducts = null;
            // A row counts when it is NodeType 4 (with Img 6 under onlyCellPhone) or when any row
            // whose ParentID equals its ID counts, checked recursively.
            hasAnyProducts = (item) =>
            {
                if (item.NodeType == 4)
                {
                    if (onlyCellPhone)
                    {
                        if (6 == item.Img)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                foreach (var pr in prList.Where(pr => item.ID == pr.ParentID))
                {
                    if (hasAnyProducts(pr))
                    {
                        return true;
                    }
                }
                return false;
            };

            // Only NodeType 3 rows are candidates, and each needs a qualifying row beneath it; the
            // resulting items use DbID, NodeName and the row as ID, Text and Tag.
            prList.Where(pr => pr.NodeType == 3).ForEach((item) => {
                if (!hasAnyProducts(item))
                {
                    return;
                }
                retList.Add(new ComboItem()
                {
                    ID = item.DbID,
                    Text = item.NodeName,
                    Tag = item
                });
            });

            return retList;
        }
    }
}
