/*
 * Extends a WPF list-view column with an enabled flag paired with its negation, plus name and
 * index data, raising change notifications so bindings refresh.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SoltaRia.GALRILOR
{
    public class DataGridViewColumn : GridViewColumn
    {
        /// <summary>
        /// Both backing fields start false, so both flags read false until IsEnabled is first set.
        /// </summary>
        private bool _isenabled;
        private bool _isdisabled;
        public bool IsEnabled 
        {
            get { return _isenabled; }
            set 
            {
                _isenabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsEnabled"));
                // Keeps IsDisabled the inverse: setting IsEnabled to true makes IsDisabled false,
                // and both changes are announced.
                _isdisabled = !value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisabled"));
            }
        }
        public bool IsDisabled 
        {
            get { return _isdisabled; }
            set 
            {
                _isdisabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsDisabled"));
            }
        }
        public string ColumnName { get; set; }
        public string VisibleName { get; set; }
        public int Index { get; set; }
    }
}
