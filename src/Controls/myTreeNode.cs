/*
 * Wraps each tree node with the compared database object, its kind and its comparison state. The
 * constructors set the kind and then pick an icon from it. An engine matches a node with one in
 * the other tree through EquivalentNode and stamps MyDifference, which sets the colour and swaps
 * folder icons. AddDifference and CallculateNestedDifference then roll child states up into their
 * parents. The links and states live on the nodes themselves, so both trees share them through the
 * paired references.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DBCompare.Controls
{
  public class myTreeNode: TreeNode
  {
    /// <summary>
    /// Holds the compared object; stays null for nodes built with the two-argument constructor,
    /// such as grouping folders and empty placeholders.
    /// </summary>
    public object smoObject;

    public myTreeNode(string _Name, enumTreeNodeType _enumType, object _smoObject)
      : base(_Name)
    {
      smoObject = _smoObject;
      Name = _Name;
      this.Text = _Name;
      // myType must be set before SetImageKey runs, because SetImageKey switches on it; reversing
      // these lines would pick the icon for the default kind.
      this.myType = _enumType;
      SetImageKey();
    }
    public myTreeNode(string _Name, enumTreeNodeType _enumType)
      : base(_Name)
    {
      Name = _Name;
      this.Text = _Name;
      this.myType = _enumType;
      SetImageKey();
    }
    /// <summary>
    /// Collection kinds get folder.ico and single objects get their own icon. Kinds not listed,
    /// such as none, leave ImageKey as it was. MyDifference only recolours nodes whose key is one
    /// of the folder icons, so it keys off the choices made here.
    /// </summary>
    public void SetImageKey()
    {
      switch (myType)
      {
        case enumTreeNodeType.Tables:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Table:
          ImageKey = "table.ico";
          break;
        case enumTreeNodeType.Columns:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Column:
          ImageKey = "column.ico";
          break;
        case enumTreeNodeType.Indexes:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Index:
          ImageKey = "index.ico";
          break;
        case enumTreeNodeType.Triggers:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Trigger:
          ImageKey = "trigger.ico";
          break;
        case enumTreeNodeType.ForeignKeys:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.ForeignKey:
          ImageKey = "foreign_key.ico";
          break;
        case enumTreeNodeType.Statistics:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Statistic:
          ImageKey = "statistics.ico";
          break;



        case enumTreeNodeType.Database:
          ImageKey = "database.ico";
          break;
        case enumTreeNodeType.Views:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.View:
          ImageKey = "view.ico";
          break;
        case enumTreeNodeType.StoreProcedures:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.StoreProcedure:
          ImageKey = "stored_procedure.ico";
          break;
        case enumTreeNodeType.Functions:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Function:
          ImageKey = "udf.ico";
          break;

        case enumTreeNodeType.emtpy:
          ImageKey = "empty.ico";
          break;

        case enumTreeNodeType.Roles:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Role:
          ImageKey = "role.ico";
          break;
        case enumTreeNodeType.Users:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.User:
          ImageKey = "member.bmp";
          break;
        case enumTreeNodeType.Schemas:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Schema:
          ImageKey = "database_schema.ico";
          break;
        case enumTreeNodeType.Rules:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Rule:
          ImageKey = "rule.ico";
          break;
        case enumTreeNodeType.Defaults:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Default:
          ImageKey = "default.ico";
          break;
        case enumTreeNodeType.FullTextCatalogs:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.FullTextCatalog:
          ImageKey = "full_text_catalog.ico";
          break;
        case enumTreeNodeType.UserDefinedDataTypes:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.UserDefinedDataType:
          ImageKey = "system_data_type.ico";
          break;
        case enumTreeNodeType.Synonyms:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Synonym:
          ImageKey = "synonym.ico";
          break;
        case enumTreeNodeType.PartitionFunctions:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.PartitionFunction:
          ImageKey = "partition_function.ico";
          break;
        case enumTreeNodeType.PartitionSchemes:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.PartitionScheme:
          ImageKey = "partition_scheme.ico";
          break;
        case enumTreeNodeType.AggregateFunctions:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.AggregateFunction:
          ImageKey = "scalar_valued_function.ico";
          break;
        case enumTreeNodeType.Assemblies:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Assemblie:
          ImageKey = "assembly.ico";
          break;
        case enumTreeNodeType.UserDefinedTypes:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.UserDefinedType:
          ImageKey = "system_data_type.ico";
          break;
        case enumTreeNodeType.XMLSchemaCollections:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.XMLSchemaCollection:
          ImageKey = "security_schema.ico";
          break;
        case enumTreeNodeType.Certificates:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.Certificate:
          ImageKey = "certificate.ico";
          break;
        case enumTreeNodeType.AsymmetricKeys:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.AsymmetricKey:
          ImageKey = "asymmetric_key.ico";
          break;
        case enumTreeNodeType.SymmetricKeys:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.SymmetricKey:
          ImageKey = "symmetric_key.ico";
          break;
        case enumTreeNodeType.DDLTriggers:
          ImageKey = "folder.ico";
          break;
        case enumTreeNodeType.DDLTrigger:
          ImageKey = "database_trigger.ico";
          break;
      }
      // Copying the key keeps the icon from changing when the node is selected.
      SelectedImageKey = ImageKey;
    }





    myTreeNode myParentNode;
    public myTreeNode MyParentNode
    {
      get { return myParentNode; }
      set { myParentNode = value; }
    }

    #region MyVisible
    public bool MyVisible
    {
      get { return myVisible; }
      set { myVisible = value; }
    }
    #endregion

    public string SqlText
    {
      get { return sqlText; }
      set { sqlText = value; }
    }
    /// <summary>
    /// Looks only at the direct children of _Node and matches by reference, not by name; a
    /// grandchild returns false.
    /// </summary>
    public bool myExistsInNodes(myTreeNode _Node)
    {
      foreach (myTreeNode _subNode in _Node.Nodes)
      {
        if (_subNode == this)
          return true;
      }
      return false;
    }



    myTreeNode equivalentNode;
    public myTreeNode EquivalentNode
    {
      get { return equivalentNode; }
      // The setter links both nodes to each other, so setting it on one side is enough. Assigning
      // null clears only this side, and the former partner keeps pointing here.
      set
      {
        equivalentNode = value;
        if (value != null)
          value.equivalentNode = this;
      }
    }
    /// <summary>
    /// Colour: blue = not created, red = different.
    /// </summary>
    enumDifferenceType myDifference = enumDifferenceType.none;

    public enumDifferenceType MyDifference
    {
      get { return myDifference; }
      // notExist paints blue, Different and DifferentAndNotExests paint red, and folder icons
      // become the matching blue, red or blue-red variant. Other icons keep their image. Setting
      // equal or none stores the value but leaves the earlier colour and icon in place.
      set
      {
        myDifference = value;
        if (value == enumDifferenceType.notExist)
        {
          this.ForeColor = Color.Blue;
          if (ImageKey == "folder.ico" || ImageKey == "folderRed.ico" || ImageKey == "folderBlueRed.ico" || ImageKey == "folderBlue.ico")
          {
            ImageKey = "folderBlue.ico";
            SelectedImageKey = ImageKey;
          }
        }
        else if (value == enumDifferenceType.Different)
        {
          this.ForeColor = Color.Red;
          if (ImageKey == "folder.ico" || ImageKey == "folderRed.ico" || ImageKey == "folderBlueRed.ico" || ImageKey == "folderBlue.ico")
          {
            ImageKey = "folderRed.ico";
            SelectedImageKey = ImageKey;
          }
        }
        else if (value == enumDifferenceType.DifferentAndNotExests)
        {
          this.ForeColor = Color.Red;
          if (ImageKey == "folder.ico" || ImageKey == "folderRed.ico" || ImageKey == "folderBlueRed.ico" || ImageKey == "folderBlue.ico")
          {
            ImageKey = "folderBlueRed.ico";
            SelectedImageKey = ImageKey;
          }
        }
      }
    }


    public enumTreeNodeType myType = enumTreeNodeType.none;
    string sqlText = string.Empty;
    bool myVisible = true;
    public int myShowIndex = 10;

    /// <summary>
    /// Copies the children before the optional Clear, so the caller still holds them after they are
    /// removed from the tree. The foreach cast throws if any child is a plain TreeNode.
    /// </summary>
    public List<myTreeNode> GetNodesList(bool ClearExisting)
    {
      List<myTreeNode> myNodesList = new List<myTreeNode>();
      foreach (myTreeNode myNodeAdd in Nodes)
        myNodesList.Add(myNodeAdd);
      if (ClearExisting)
        Nodes.Clear();
      return myNodesList;
    }







    /// <summary>
    /// Builds a blank node with the empty icon and links it both ways to the given node.
    /// </summary>
    public static myTreeNode CreateEmptyNode(myTreeNode _EquvalentNode)
    {
      myTreeNode e = new myTreeNode("", enumTreeNodeType.emtpy);
      e.EquivalentNode = _EquvalentNode;
      return e;
    }


    /// <summary>
    /// Adds a child's difference type to this parent node.
    /// </summary>
    /// <param name="difType"></param>
    public void AddDifference(enumDifferenceType difType)
    {
      // Merges one child state into this node. notExist and Different combine into
      // DifferentAndNotExests, which then never changes; equal and none are ignored. Example: a
      // parent at none gets Different, then notExist. The first check turns it into
      // DifferentAndNotExests, and the second check then skips the overwrite.
      switch (difType)
      {
        case enumDifferenceType.notExist:
          if (this.MyDifference == enumDifferenceType.Different)
          {
            this.MyDifference = enumDifferenceType.DifferentAndNotExests;
          }
          if (this.MyDifference != enumDifferenceType.DifferentAndNotExests)
          {
            this.MyDifference = difType;
          }
          break;
        case enumDifferenceType.Different:
          if (this.MyDifference == enumDifferenceType.notExist)
          {
            this.MyDifference = enumDifferenceType.DifferentAndNotExests;
          }
          if (this.MyDifference != enumDifferenceType.DifferentAndNotExests)
          {
            this.MyDifference = difType;
          }
          break;
        case enumDifferenceType.DifferentAndNotExests:
          if (this.MyDifference != enumDifferenceType.DifferentAndNotExests)
          {
            this.MyDifference = difType;
          }
          break;
      }
      return;
    }

    /// <summary>
    /// Calculates the node's difference type from its children, recursively.
    /// </summary>
    public enumDifferenceType CallculateNestedDifference()
    {
      // A child with its own children adds its recursively computed state, and a leaf adds its
      // stored state. Merges only escalate, so running this again gives the same result. The
      // node's own earlier state is kept and merged, not reset.
      if (this.Nodes.Count > 0)
        foreach (myTreeNode myNode in Nodes)
        {
        
          if (myNode.Nodes.Count > 0)
            this.AddDifference(myNode.CallculateNestedDifference());
          else
            this.AddDifference(myNode.MyDifference);
      }
      return myDifference; 
    }

    /// <summary>
    /// Checks direct children only, not deeper descendants.
    /// </summary>
    public bool IsHavingEqualChildNode()
    {
      foreach (myTreeNode myNode in this.Nodes)
      {
        if (myNode.myDifference == enumDifferenceType.equal)
          return true;
      }
      return false;
    }

  }
}
