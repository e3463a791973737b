/*
 * The dropdown editor's widget: a dijit/form/Select with one option per selection, whose label
 * is the selection's icon markup.
 */
define([
    "dojo/_base/declare",
    "dojo/_base/array",
    "dijit/form/Select"
], function (declare, array, Select)
{
    return declare([Select], {
        postMixInProperties: function ()
        {
            this.options = array.map(this.selections || [], function (selection)
            {
                return { value: selection.value, label: selection.text };
            });
            this.inherited(arguments);
        }
    });
});
